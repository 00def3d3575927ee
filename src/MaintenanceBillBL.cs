/*
 * Forwards maintenance-bill work to one MaintenanceBillDL made in the constructor. This covers
 * loading equipment requests and service-request details, saving a bill header, browsing saved
 * bills with their request details and items, and approving or deleting a bill. Every method
 * returns the data layer's result unchanged.
 */
using System.Collections.Generic;
using DataAccessLayer;
using HighriseEntityFramework;
using HighriseEntityFramework.Bill;

namespace BusinessLogicLayer
{
    public class MaintenanceBillBL
    {
        MaintenanceBillDL objMaintenanceBillDL;
        public MaintenanceBillBL()
        {
            objMaintenanceBillDL = new MaintenanceBillDL();
        }
        public List<EquipmentRequest> GetMaintenanceBillData(EquipmentRequestFilter objFilter)
        {
            return objMaintenanceBillDL.GetMaintenanceBillData(objFilter);
        }

        public List<EquipmentServiceRequest> GetMaintenanceBillDetailsData(EquipmentRequestFilter objFilter)
        {
            return objMaintenanceBillDL.GetMaintenanceBillDetailsData(objFilter);
        }

        /// <summary>
        /// The MBHeader goes to the data layer as one object, and the string it returns is handed
        /// back unread.
        /// </summary>
        public string SaveMaintenanceBill(MBHeader objMBHeader)
        {
            return objMaintenanceBillDL.SaveMaintenanceBill(objMBHeader);
        }
        public List<MBHeaderBrowse> GetMaintenanceBillDataForBrowse(MBBrowseFilter objFilter)
        {
            return objMaintenanceBillDL.GetMaintenanceBillDataForBrowse(objFilter);
        }

        public List<MBServiceRequestDetail> GetMaintenanceBillDetailsDataForBrowse(MBBrowseDetailsFilter objFilter)
        {
            return objMaintenanceBillDL.GetMaintenanceBillDetailsDataForBrowse(objFilter);
        }
        public List<EquipmentServiceRequestItem> GetMaintenanceBillItemData(MBBrowseDetailsItemFilter objFilter)
        {
            return objMaintenanceBillDL.GetMaintenanceBillItemData(objFilter);
        }
        /// <summary>
        /// ApproveBill and DeleteBill take the same filter type but report back differently:
        /// approval returns a string and deletion returns an int.
        /// </summary>
        public string ApproveBill(ApproveDeleteBillFilter objFilter)
        {
            return objMaintenanceBillDL.ApproveBill(objFilter);
        }
        public int DeleteBill(ApproveDeleteBillFilter objFilter)
        {
            return objMaintenanceBillDL.DeleteBill(objFilter);
        }

    }
}
