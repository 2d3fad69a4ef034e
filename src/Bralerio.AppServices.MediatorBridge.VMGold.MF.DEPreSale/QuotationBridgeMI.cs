/*
 * Forwards quotation reads, saves and deletes to a QuotationBLMI that is created on first use and
 * then reused for the life of this bridge. The calls have no try blocks, so exceptions from the
 * business layer reach the caller directly.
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
    public class QuotationBridgeMI : IMIDEPreSaleBridgeMI
    {
        DataLib dataLibrary = null;

        private QuotationBLMI quotationBL = null;

        /// <summary>
        /// With this constructor dataLibrary stays null, and CreateBLInstance then builds the
        /// business object with a null DataLib.
        /// </summary>
        public QuotationBridgeMI() { }

        public QuotationBridgeMI(DataLib dataLib) 
        {
            this.dataLibrary = dataLib;
        }

        #region IMIDEPreSaleBridge Members

        public DataSet GetDetailData(object quotationID)
        {
            CreateBLInstance();
            return quotationBL.GetDetailData(quotationID);
        }

        public DataRow GetMasterRow(object quotationID)
        {
            CreateBLInstance();
            return quotationBL.GetMasterRow(quotationID);
        }

        public DataTable GetData()
        {
            CreateBLInstance();
            return quotationBL.GetData();
        }

        public int SaveMasterDetail(DataRow quotationRow, DataSet quotationDetailData)
        {
            CreateBLInstance();
            return quotationBL.SaveMasterDetail(quotationRow, quotationDetailData);
        }

        public bool DeleteMasterDetail(object quotationID)
        {
            CreateBLInstance();
            return quotationBL.DeleteMasterDetail(quotationID);
        }

        /// <summary>
        /// CreateBLInstance
        /// </summary>
        private void CreateBLInstance()
        {
            // The null check makes the first call create the business object and every later call
            // reuse it; dataLibrary is read only at that moment, so the business object keeps the
            // DataLib it was built with.
            if (quotationBL == null)
                quotationBL = new QuotationBLMI(dataLibrary);
        }
        #endregion
    }
}
