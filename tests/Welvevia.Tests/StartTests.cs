/*
 * Checks that opening the main form fills the persons grid with both added persons, giving the row
 * without a photo the Zdjecia colour and the archived row with a photo the Archiwalne colour.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Welvevia.Tests
{
    public class StartTests
    {
        [Fact]
        public void PersonsGridFillsFromDatabaseAndColoursRows()
        {
            TestApp.ResetDb();
            TestApp.AddOsoba("Jan", "Kowalski");
            TestApp.AddOsoba("Anna", "Nowak", zdjecie: "x.jpg", archiwalna: true);
            using (var form = TestApp.OpenMain())
            {
                var grid = TestApp.Grid(form, "osobyDataGridView");
                Assert.Equal(2, grid.Rows.Count);
                foreach (DataGridViewRow r in grid.Rows)
                {
                    var expected = (string)r.Cells["Nazwisko"].Value == "Kowalski" ? Kolor.Zdjecia : Kolor.Archiwalne;
                    Assert.Equal(Konfiguracja.GetColor(expected), r.DefaultCellStyle.BackColor);
                }
            }
        }
    }
}
