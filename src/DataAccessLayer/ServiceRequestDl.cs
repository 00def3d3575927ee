/*
 * Data access for service requests and for service request masters with their detail tasks.
 * Requests are saved unapproved, then approved, or deleted while still unapproved. A master save
 * deletes its details, replaces the header and reinserts the given details under the returned
 * SRMId.
 */
using HighriseEntityFramework.ServiceRequest;

namespace DataAccessLayer;

public class ServiceRequestDl
{
    const string Masters = "select * from ServiceRequestMaster where GUID = @GUID";

    /// <summary>
    /// These lookup lists have no GUID filter.
    /// </summary>
    public List<Maintenance_Type_List> GetMaintenanceTypeList() => GetList<Maintenance_Type_List>("select * from MaintenanceType");
    public List<Frequency> GetFrequencyList() => GetList<Frequency>("select * from Frequency");
    public List<ServiceRequest> ServiceRequestUsersList() => GetList<ServiceRequest>("select User_Id, UserName from Users");
    /// <summary>
    /// SR_Id 0 creates a request. The statement returns SR_No rather than SR_Id.
    /// </summary>
    public string SaveServiceRequest(ServiceRequestHeader h) => ExecuteScalar<string>("replace into ServiceRequest values(nullif(@SR_Id, 0), @Equip_Id, @Project_Id, @SR_Type_Id, "
        + "@Maintenance_Type_Id, @Description, @Requested_By, @SR_Date, 0, @GUID) returning SR_No", h);
    public List<ServiceRequestBrowse> GetServiceRequestBrowseData(ServiceRequestFilter f) =>
        GetList<ServiceRequestBrowse>("select * from ServiceRequest where GUID = @GUID and @Project_Id in (0, Project_Id)", f);
    public string ApproveServiceRequest(ServiceRequestApproveFilter f) => ExecuteNonQuery("update ServiceRequest set Is_Approved = 1 where SR_Id = @SR_Id", f).ToString();
    /// <summary>
    /// Approved or missing requests are left alone, and the method then returns 0.
    /// </summary>
    public int DeleteServiceRequest(ServiceRequestDeleteFilter f) => ExecuteNonQuery("delete from ServiceRequest where SR_Id = @SR_Id and Is_Approved = 0", f);

    /// <summary>
    /// Details are deleted before the header is replaced, so a resave keeps only the details now in
    /// h.Details. For SRMId 0 the delete matches nothing.
    /// </summary>
    public int SaveServiceRequestMaster(ServiceRequestMasterHeader h)
    {
        h.SRMId = ExecuteScalar<int>("delete from SRMDetail where SRMId = @SRMId; "
            + "replace into ServiceRequestMaster values(nullif(@SRMId, 0), @SRM_Name, @Equip_Id, @Maintenance_Type_Id, @Frequency_Id, @GUID) returning SRMId", h);
        // Each detail gets the header's key before the insert. Dapper runs the insert once per
        // detail, with a null key so each row gets a new SRM_Detail_Id.
        h.Details.ForEach(d => d.SRMId = h.SRMId);
        ExecuteNonQuery("insert into SRMDetail values(null, @SRMId, @Task_Name, @Meter_Id)", h.Details);
        return h.SRMId;
    }
    public List<ServiceReqMaster> GetServiceRequestMasterList(int GUID, int Equip_Id) => GetList<ServiceReqMaster>(Masters + " and Equip_Id = @Equip_Id", new { GUID, Equip_Id });
    public List<ServiceRequestMasterBrowse> GetServiceRequestMasterBrowseData(ServiceRequestMasterFilter f) => GetList<ServiceRequestMasterBrowse>(Masters, f);
    /// <summary>
    /// The join and GUID condition return details only when their master belongs to the GUID.
    /// </summary>
    public List<ServiceReqMasterDetails> GetSRMDetails(int SRMId, int GUID) =>
        GetList<ServiceReqMasterDetails>("select d.* from SRMDetail d join ServiceRequestMaster using(SRMId) where SRMId = @SRMId and GUID = @GUID", new { SRMId, GUID });
    public int DeleteServiceRequestMaster(ServiceRequestApproveFilter f) => ExecuteNonQuery("delete from SRMDetail where SRMId = @SRMId; delete from ServiceRequestMaster where SRMId = @SRMId", f);
    /// <summary>
    /// IsApprove 1 lists approved work orders and 0 lists pending ones; cancelled orders are left
    /// out either way.
    /// </summary>
    public List<WOList> GetWOList(int ContractorId, int IsApprove) =>
        GetList<WOList>("select * from WorkOrder where Contractor_Id = @ContractorId and Is_Approved = @IsApprove and Is_Cancelled = 0", new { ContractorId, IsApprove });
}
