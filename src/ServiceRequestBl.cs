/*
 * Groups the service-request operations of the business layer (lookup lists, browse queries, and
 * saving, approving and deleting requests and their masters) behind one class. Each instance
 * builds its own data-layer object when constructed and sends every call to it.
 */
using System.Collections.Generic;
using HighriseEntityFramework.ServiceRequest;
using DataAccessLayer;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Business-layer facade over ServiceRequestDl; every method passes its arguments straight
    /// through and returns the data layer's result unchanged.
    /// </summary>
    public class ServiceRequestBl
    {
        /// <summary>
        /// Set only by the constructor, so every call on one instance reaches the same data-layer
        /// object, and separate instances never share one.
        /// </summary>
        private ServiceRequestDl _obj;

        public ServiceRequestBl()
        {
            // Built eagerly, so creating this class also creates a data-layer object, and any
            // failure there shows up here rather than on the first call.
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
        /// GUID and Equip_Id are forwarded as given, with no null, zero or range check at this
        /// layer.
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
        public List<WOList> GetWOList(int ContractorId, int IsApprove)
        {
            return _obj.GetWOList(ContractorId, IsApprove);
        }
        /// <summary>
        /// The int result is whatever the data layer returns; this layer does not interpret or
        /// check it.
        /// </summary>
        public int DeleteServiceRequest(ServiceRequestDeleteFilter objFilter)
        {
            return _obj.DeleteServiceRequest(objFilter);
        }

        /// <summary>
        /// No validation of the header happens here before it is forwarded.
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
        /// Takes the same filter type as ApproveServiceRequest, but the two calls go to different
        /// data-layer methods.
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
