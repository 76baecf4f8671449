/*
 * Reads model M100 from the table SupportModel loads and checks that each field comes from its own
 * column: wired and wireless VID/PID, interface numbers, image folder, dongle names and maximum
 * DPI.
 */
using DriverCore.Model;
using Xunit;

namespace DriverCore.Tests
{
    public class ModelTableTests
    {
        [Fact]
        public void TheModelTableReadsTheShippedModelByColumn()
        {
            SupportModel.Device model = SupportModel.GetListModels()["M100"];
            Assert.Equal(new[] { "258a", "2011", "258a", "2022" }, new[] { model.wired_vid, model.wired_pid, model.wireless_vid, model.wireless_pid });
            Assert.Equal(new[] { "mi02", "mi00" }, new[] { model.wired_mi, model.wiredless_mi });
            Assert.Equal("DefaultUI", model.customer_ui_imagefolder);
            Assert.Equal("1K;4K;8K", model.customer_goldendonglenames);
            Assert.Equal("26000", model.customer_dpimax);
        }
    }
}
