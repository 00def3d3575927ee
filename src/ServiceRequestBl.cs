using System.Collections.Generic;
using HighriseEntityFramework.ServiceRequest;
using DataAccessLayer;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Business-layer facade over ServiceRequestDl; every method passes its arguments straight
    /// through and returns the data layer's result unchanged, so validation, nulls and failures are
    /// whatever the data layer does.
    /// </summary>
    public class ServiceRequestBl
    {
        private ServiceRequestDl _obj;

        /// <summary>
        /// Each instance creates its own data-layer object, so callers share nothing between
        /// instances.
        /// </summary>
        public ServiceRequestBl()
        {
            _obj = new ServiceRequestDl();
        }

        public List<Maintenance_Type_List> GetMaintenanceTypeList()
        {
            return _obj.GetMaintenanceTypeList();
        }

        public List<Frequency> GetFrequencyList()
        {
            return _obj.GetFrequencyList();
        }

        /// <summary>
        /// GUID and Equip_Id go to the data layer as given; no range or zero check is made here.
        /// </summary>
        public List<ServiceReqMaster> GetServiceRequestMasterList(int GUID, int Equip_Id)
        {
            return _obj.GetServiceRequestMasterList(GUID, Equip_Id);
        }

        public List<ServiceRequest> ServiceRequestUsersList()
        {
            return _obj.ServiceRequestUsersList();
        }

        public List<ServiceRequestBrowse> GetServiceRequestBrowseData(ServiceRequestFilter obj)
        {
            return _obj.GetServiceRequestBrowseData(obj);
        }

        public List<ServiceRequestMasterBrowse> GetServiceRequestMasterBrowseData(ServiceRequestMasterFilter obj)
        {
            return _obj.GetServiceRequestMasterBrowseData(obj);
        }
        /// <summary>
        /// IsApprove is an int, not a bool; its accepted values are defined by the data layer.
        /// </summary>
        public List<WOList> GetWOList(int ContractorId, int IsApprove)
        {
            return _obj.GetWOList(ContractorId, IsApprove);
        }
        /// <summary>
        /// The returned int is passed back untouched; its meaning is set by the data layer.
        /// </summary>
        public int DeleteServiceRequest(ServiceRequestDeleteFilter objFilter)
        {
            return _obj.DeleteServiceRequest(objFilter);
        }

        /// <summary>
        /// The returned string comes straight from the data layer and is not parsed here.
        /// </summary>
        public string SaveServiceRequest(ServiceRequestHeader objServiceRequestHeader)
        {
            return _obj.SaveServiceRequest(objServiceRequestHeader);
        }

        public string ApproveServiceRequest(ServiceRequestApproveFilter objFilter)
        {
            return _obj.ApproveServiceRequest(objFilter);
        }

        public int SaveServiceRequestMaster(ServiceRequestMasterHeader obj)
        {
            return _obj.SaveServiceRequestMaster(obj);
        }

        /// <summary>
        /// Takes the same filter type as approval, not a dedicated delete filter.
        /// </summary>
        public int DeleteServiceRequestMaster(ServiceRequestApproveFilter objFilter)
        {
            return _obj.DeleteServiceRequestMaster(objFilter);
        }

        public List<ServiceReqMasterDetails> GetSRMDetails(int SRMId, int GUID)
        {
            return _obj.GetSRMDetails(SRMId, GUID);
        }
    }
}
