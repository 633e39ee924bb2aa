/*
 * Fills a typed PTManufacturer table with every manufacturer, sorted by name; because only the
 * Manufacturer column is selected, no other column receives values.
 */
using System.Data.SqlServerCe;

namespace Product

{
    public class TordeniaPtManufacturerTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.PTManufacturerTableAdapter>
    {

        public TordeniaPtManufacturerTableAdapter() : base()

        {

        }
        public int FillAll(PowerMasterDataSet.PTManufacturerDataTable dt)
        {
            return PerformFill(dt, "SELECT Manufacturer FROM PTManufacturer ORDER BY Manufacturer");
        }
    }

}
