/*
 * Runs b1631 under Mono with http_proxy pointing at a "shop" StandIn on port 18081, seeded with
 * "P1:10:5000", and checks the exit codes; the receipt test also starts a "sqlserver" StandIn and
 * searches the statements it logged. In these runs exit 1 marks an accepted call, 0 a refused one,
 * and -1 a bad token.
 */
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    public class B1631Tests
    {
        static readonly string Exe = ProgramRun.Exe("b1631", "b1631");

        [Fact]
        public void OrderCheckExitsOneOnlyWhenTheShopAnswersTrue()
        {
            using (var shop = new StandIn("shop", 18081, "P1:10:5000"))
            {
                string proxy = "http://127.0.0.1:" + shop.Port;
                // With the seed "P1:10:5000", an order of 2 of P1 at 5000 exits 1, while a price
                // of 4000 or a quantity of 9 exits 0.
                Assert.Equal(1, ProgramRun.RunThroughProxy(Exe, shop.Folder, proxy, "maRPass1288", "2", "P1", "5000"));
                Assert.Equal(0, ProgramRun.RunThroughProxy(Exe, shop.Folder, proxy, "maRPass1288", "2", "P1", "4000"));
                Assert.Equal(0, ProgramRun.RunThroughProxy(Exe, shop.Folder, proxy, "maRPass1288", "9", "P1", "5000"));
            }
        }

        [Fact]
        public void ReceiptImportInsertsTheShopsAnswerIntoOnlinesh1()
        {
            using (var shop = new StandIn("shop", 18081, "P1:10:5000"))
            using (var sql = new StandIn("sqlserver", 14331, "disks", "sql.log"))
            {
                Directory.CreateDirectory(sql.File("disks"));
                string proxy = "http://127.0.0.1:" + shop.Port;
                Assert.Equal(1, ProgramRun.RunThroughProxy(Exe, shop.Folder, proxy, "maRPass1288", "3", "P1", "5000"));
                // The second token runs the import, and the logged @sh value carries the order
                // placed on the line before: quantity 3, P1, price 5000.
                Assert.Equal(1, ProgramRun.RunThroughProxy(Exe, shop.Folder, proxy, "maRPass1289", "1", "5", "127.0.0.1", "SQLEXPRESS", "shopdb"));
                string log = File.ReadAllText(sql.File("sql.log"));
                Assert.Contains("SQL shopdb: insert into onlinesh1(dum1,dum2,sh) values(1000,'',@sh)  -- @sh=1;P1;3;5000", log);
                // With 50 and 60 in place of 1 and 5, the import exits 0.
                Assert.Equal(0, ProgramRun.RunThroughProxy(Exe, shop.Folder, proxy, "maRPass1289", "50", "60", "127.0.0.1", "SQLEXPRESS", "shopdb"));
            }
        }

        [Theory]
        [InlineData("maRPass1287")]
        [InlineData("")]
        public void AMissingOrWrongTokenExitsMinusOne(string token)
        {
            // Seen(-1) is 255, the low byte a Linux parent receives, so -1 is compared as 255; an
            // empty token fails the same way.
            Assert.Equal(ProgramRun.Seen(-1), ProgramRun.Run(Exe, TerminalLink.Root, token));
        }
    }
}
