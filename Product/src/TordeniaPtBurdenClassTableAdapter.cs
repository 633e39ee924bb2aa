/*
 * Fills a typed PTBurdenClass table with every row, sorted by BurdenClass, through the inherited
 * PerformFill.
 */
using System.Data.SqlServerCe;

namespace Product

{
    public class TordeniaPtBurdenClassTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.PTBurdenClassTableAdapter>

    {

        public TordeniaPtBurdenClassTableAdapter()
            : base()
        {

        }
        public int FillAll(PowerMasterDataSet.PTBurdenClassDataTable dt)
        {
            return PerformFill(dt, "SELECT * FROM PTBurdenClass ORDER BY BurdenClass");
        }
    }

}
