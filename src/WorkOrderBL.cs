/*
 * Forwards work-order operations (equipment request lookups, saving, browsing, details, approval
 * or cancellation, and allocation) to a data-layer object that each instance builds in its
 * constructor and keeps for its lifetime, returning each result unchanged.
 */
using System.Collections.Generic;
using HighriseEntityFramework.WorkOrder;
using DataAccessLayer;


namespace BusinessLogicLayer
{
    public class WorkOrderBL
    {
        /// <summary>
        /// Assigned once in the constructor and never replaced, so all calls on one instance use
        /// the same data-layer object.
        /// </summary>
        private WorkOrderDL _obj;

        public WorkOrderBL()
        {
            _obj = new WorkOrderDL();
        }

        public List<EquipmentRequest> GetEquipmentRequestData(EquipmentRequestFilter objFilter)
        {
            return _obj.GetEquipmentRequestData(objFilter);
        }
        public List<EquipmentServiceRequest> GetEquipmentServiceRequestData(EquipmentRequestFilter objFilter)
        {
            return _obj.GetEquipmentServiceRequestData(objFilter);
        }
        public string SaveWo(WorkOrderHeader objWorkOrderHeader)
        {
            return _obj.SaveWo(objWorkOrderHeader);
        }
        public List<WorkOrderHeaderBrowse> GetWOBrowseData(WOBrowseFilter objFilter)
        {
            return _obj.GetWOBrowseData(objFilter);
        }
        public List<WODetails> GetWODetailsData(WODetailsFilter objFilter)
        {
            return _obj.GetWODetailsData(objFilter);
        }
        /// <summary>
        /// Unlike GetEquipmentServiceRequestData, this takes a ServiceRequestFilter rather than an
        /// EquipmentRequestFilter.
        /// </summary>
        public List<EquipmentServiceRequest> GetEquipmentServiceRequestDataForWO(ServiceRequestFilter objFilter)
        {
            return _obj.GetEquipmentServiceRequestDataForWO(objFilter);
        }
        public string ApproveCancelWO(ApproveCancelWOFilter objFilter)
        {
            return _obj.ApproveCancelWO(objFilter);
        }
        /// <summary>
        /// AllocateWO yields an int while ApproveCancelWO yields a string; neither is checked here.
        /// </summary>
        public int AllocateWO(AllocateWOFilter objFilter)
        {
            return _obj.AllocateWO(objFilter);
        }
    }
}
