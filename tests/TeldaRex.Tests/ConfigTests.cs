/*
 * Checks that LayerTableConfig.LoadTables reads each LayerItem under the LayerTableConfig element
 * of an XML file. Each item is followed by the child tables that GetTableChildrenEvent returns for
 * its table name. A file that does not exist gives null.
 */
using System.Collections.Generic;
using System.IO;
using TeldaRex.Class;
using Xunit;

namespace TeldaRex.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void LayerTablesComeFromTheConfigWithTheirChildTables()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<root><LayerTableConfig>" +
                "<LayerItem color_col=\"CLR\" layer_name_col=\"CONC\" layer_table_name=\"T_LAYER\" layer_table_alias=\"Layers\" />" +
                "<Other /></LayerTableConfig></root>");
            var config = new LayerTableConfig();
            // The handler returns a single child named after the table, so T_LAYER yields
            // T_LAYER_A.
            config.GetTableChildrenEvent += name => new Dictionary<string, string> { { name + "_A", "child" } };
            List<LayerItem> items = config.LoadTables(path);
            // Exactly two items are expected, so the Other element adds none and each child comes
            // right after its parent.
            Assert.Equal(new[] { "T_LAYER", "T_LAYER_A" }, items.ConvertAll(i => i.LayerTableName).ToArray());
            // The child item carries its parent's layer name column.
            Assert.Equal("CONC", items[1].LayerNameCol);
            Assert.Null(new LayerTableConfig().LoadTables(path + ".missing"));
        }
    }
}
