/*
 * Connects risk appetite saving and lookup to RiskAppetiteBL, building a new business object from
 * the stored DataLib on each delegating call and rethrowing any exception unchanged.
 */
using System.Data;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.MediatorBridge;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class RiskAppetiteBridge : IMiscellaneousBridgeExtended
    {
        /// <summary>
        /// Kept from the constructor and given to each RiskAppetiteBL created here.
        /// </summary>
        DataLib dataLibrary = null;

        public RiskAppetiteBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        #region IMiscellaneousBridgeExtended Members

        public bool SaveData(DataSet detailData)
        {
            return false;
        }

        /// <summary>
        /// The compiler picks this overload when the argument's static type is DataTable; it
        /// returns whatever success flag RiskAppetiteBL reports.
        /// </summary>
        public bool SaveData(DataTable masterTable)
        {
            RiskAppetiteBL blComponent = null;
            try
            {
                blComponent = new RiskAppetiteBL(dataLibrary);
                return blComponent.SaveData(masterTable);
            }
            catch
            {
                throw;
            }
            finally
            {
                blComponent = null;
            }
        }

        public DataSet GetDetailData(object filterBy)
        {
            return null;
        }

        /// <summary>
        /// filterBy is passed on as an untyped object, so what it must hold is decided by
        /// RiskAppetiteBL.GetData.
        /// </summary>
        public DataTable GetData(object filterBy)
        {
            RiskAppetiteBL blComponent = null;
            try
            {

                blComponent = new RiskAppetiteBL(dataLibrary);
                return blComponent.GetData(filterBy);
            }
            catch
            {
                throw;
            }
            finally
            {
                blComponent = null;
            }
        }

        #endregion
    }
}
