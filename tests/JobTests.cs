using System.Windows.Forms;
using Xunit;

namespace GraphMLGenerator.Tests
{
    public class JobTests
    {
        [Fact]
        public void StartShowsTheFormWithFirstOptionsAndLockedGroups()
        {
            using (FormDriver driver = new FormDriver())
            {
                Assert.Equal("GraphML Generator 2.2", driver.Form.Text);
                Assert.NotNull(driver.Form.Icon);
                foreach (string name in new string[] { "comboSeparator", "comboColumnNames", "comboColumnTypes", "comboNodeShapeType", "comboNodeSizeScale", "comboNodeSizeScaleMult", "comboNodeShowLabels", "comboEdgeLineStyle" })
                {
                    Assert.Equal(0, driver.Get<ComboBox>(name).SelectedIndex);
                }
                Assert.False(driver.Get<GroupBox>("groupSelect").Enabled);
                Assert.False(driver.Get<GroupBox>("groupGenerate").Enabled);
            }
        }
    }
}
