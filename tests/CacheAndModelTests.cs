/*
 * Checks the static sport and city tables in Cache and the label properties of three models. The
 * label tests first set each label property to another text. The expected label then shows it is
 * derived from the numeric field, not from the stored value.
 */
using SELDANOR.Caches;
using SELDANOR.Models.Interface;
using Xunit;

namespace EVVIVO.Tests
{
    public class CacheTests
    {
        [Fact]
        public void SportTablesAreFilledInStep()
        {
            Cache.InitialSportProjects();
            Assert.Equal("走路（6.4公里/小时）", Cache._SPORTPROJECTS[2, 6]);
            Assert.Equal(4.4, Cache._SPORTPROJECTSENERGY[2, 6]);
            int activities = 0;
            for (int row = 0; row < Cache._SPORTPROJECTSENERGY.GetLength(0); row++)
            {
                Assert.NotNull(Cache._SPORTPROJECTS[row, 0]);
                // Column 0 of every row holds a name with no energy figure, so activities are
                // counted from column 1.
                Assert.Equal(0, Cache._SPORTPROJECTSENERGY[row, 0]);
                for (int col = 1; col < 24; col++)
                {
                    // A named activity has its energy figure, and an empty cell has none.
                    Assert.Equal(Cache._SPORTPROJECTS[row, col] != null, Cache._SPORTPROJECTSENERGY[row, col] > 0);
                    if (Cache._SPORTPROJECTS[row, col] != null)
                        activities++;
                }
            }
            // The per-row counts sum to 56 activity cells in all.
            Assert.Equal(8 + 9 + 18 + 21, activities);
            // The loop asserts column 0 is set for every row of the energy table, so this null row
            // lies beyond it: the name table has more rows.
            Assert.Null(Cache._SPORTPROJECTS[4, 0]);
        }

        [Fact]
        public void CityTableIsBuiltOnceAndKept()
        {
            string[,] citys = Cache.GETCITYS();
            // Same checks reference identity, so a second call must return the same array, not a
            // rebuilt one.
            Assert.Same(citys, Cache.GETCITYS());
            Assert.Equal("四川", citys[0, 0]);
            Assert.Equal("成都", citys[0, 1]);
            // Unused cells stay null, while column 0 of all 33 rows is set.
            Assert.Null(citys[1, 1]);
            Assert.Equal("北京", citys[27, 1]);
            Assert.Equal("澳门", citys[32, 0]);
            for (int row = 0; row < 33; row++)
                Assert.NotNull(citys[row, 0]);
        }
    }

    public class ModelLabelTests
    {
        [Theory]
        [InlineData(0, "KTV")]
        [InlineData(1, "餐饮")]
        [InlineData(2, "")]
        public void StoreTypeLabel(int storeType, string label)
        {
            // The text set here never comes back; the getter answers from StoreType, and 2 has no
            // label.
            var store = new P_UpdateStoreInfo() { StoreType = storeType, StoreTypeChians = "ignored" };
            Assert.Equal(label, store.StoreTypeChians);
        }

        [Theory]
        [InlineData(1, "等待接受")]
        [InlineData(5, "正在消费")]
        [InlineData(10, "订单合并")]
        [InlineData(0, "")]
        public void OrderStatusLabel(int status, string label)
        {
            var order = new R_List_Order() { Status = status, IsStatus = "ignored" };
            Assert.Equal(label, order.IsStatus);
        }

        [Theory]
        [InlineData(1, "预定")]
        [InlineData(2, "店内手机点餐")]
        [InlineData(3, "点餐系统")]
        [InlineData(4, "")]
        public void SubmitTypeLabel(int submitType, string label)
        {
            var order = new R_List_Order() { SubmitType = submitType, SubmitChinas = "ignored" };
            var detail = new R_OrderDetail() { SubmitType = submitType, SubmitChinas = "ignored" };
            Assert.Equal(label, order.SubmitChinas);
            Assert.Equal(label, detail.SubmitChinas);
        }
    }
}
