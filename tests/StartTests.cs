using System.Linq;
using System.Windows.Forms;
using CMS_Tool;
using Xunit;
using static Tests.Helpers;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHostsBothPagesWithTheirImages()
        {
            Form main = MainWindow();
            main.Show();
            Form[] pages = Pages(main).ToArray();
            Assert.IsType<frm_rank>(pages[0]);
            Assert.IsType<frm_write>(pages[1]);
            Assert.All(pages, p => Assert.False(p.TopLevel));
            Assert.Equal(2, Field<ImageList>(pages[0], "imageList1").Images.Count);
            Assert.Equal(8, Field<ImageList>(pages[1], "imageList1").Images.Count);
            main.Close();
        }
    }
}
