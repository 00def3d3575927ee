/*
 * Data access for issuing material to equipment, for daily logbooks with their meter readings and
 * work done, and for meter and task lookups. Logbook child rows are replaced wholesale: each save
 * deletes the logbook's rows and inserts the list given. Shared SQL fragments keep the filters of
 * the logbook browse, export and meter queries identical.
 */
using HighriseEntityFramework;

namespace DataAccessLayer;

public class OperationDL
{
    /// <summary>
    /// Used twice in GetMaterialStockdetails, so stock and issues are matched on the same store and
    /// material.
    /// </summary>
    const string Material = " where StoreNo = @StoreNo and MaterialNo = @MaterialNo";
    const string ByLogbook = " where Logbook_Id = @Logbook_Id";
    /// <summary>
    /// Equip_Id 0 covers all equipment of the project, and between includes both From_Date and
    /// To_Date.
    /// </summary>
    const string Logbooks = " from Logbook where GUID = @GUID and Project_Id = @Project_Id and @Equip_Id in (0, Equip_Id) and Log_Date between @From_Date and @To_Date";
    /// <summary>
    /// Last_Reading is the reading from the latest logbook, by Log_Date, for that meter allocation,
    /// limited to the project unless Project_No is 0. Without such a reading it is Initial_Reading.
    /// Example: initial 1000 and readings 1040 and 1085 on later days give 1085.
    /// </summary>
    const string Meters = "select Meter_Allocation_Id, Meter_Id, coalesce((select Reading from LogbookMeterReading r join Logbook using(Logbook_Id) "
        + "where r.Meter_Allocation_Id = m.Meter_Allocation_Id and @Project_No in (0, Project_Id) order by Log_Date desc limit 1), Initial_Reading) Last_Reading "
        + "from MeterAllocation m join Equipment using(Equip_Id) where GUID = @GUID";

    /// <summary>
    /// Stock is the stocked Qty minus all issues, and total() is 0 when nothing was issued.
    /// Example: Qty 100 with issues of 30 and 20 gives 50.
    /// </summary>
    public List<MaterialStockdetails> GetMaterialStockdetails(int StoreNo, int MaterialNo) => GetList<MaterialStockdetails>("select *, Qty - (select total(Qty) from MaterialIssue" + Material
        + ") Stock from MaterialStock" + Material, new { StoreNo, MaterialNo });
    public List<MaterialCategoryFromMaterial> GetMaterialCateDetails(int LibNo, int MaterialNo) =>
        GetList<MaterialCategoryFromMaterial>("select * from Material join MaterialCategory using(McatId) where LibNo = @LibNo and MaterialNo = @MaterialNo", new { LibNo, MaterialNo });
    /// <summary>
    /// Dapper runs the statement once per list element, and Issue_Id 0 inserts a new issue. The
    /// returned string is the summed affected-row count.
    /// </summary>
    public string InsetUpdateIssueMaterial(EquipmentMaterialIssueLst l) =>
        ExecuteNonQuery("replace into MaterialIssue values(nullif(@Issue_Id, 0), @StoreNo, @MaterialNo, @Equip_Id, @Qty, @Issue_Date, @GUID)", l).ToString();
    public List<EquipmentMaterialIssueBrowse> GetMaterialIssueBrowse(FilterData f) =>
        GetList<EquipmentMaterialIssueBrowse>("select * from MaterialIssue where GUID = @GUID and @Equip_Id in (0, Equip_Id)", f);
    public string DeleteIssueMaterial(EquipmentMaterialIssue m) => ExecuteNonQuery("delete from MaterialIssue where Issue_Id = @Issue_Id", m).ToString();

    /// <summary>
    /// Lists equipment that has an Allocation row on the project not yet returned.
    /// </summary>
    public List<LogbookEquipmentList> GetLogbookEquipmentList(FilterData f) =>
        GetList<LogbookEquipmentList>("select * from Equipment where Equip_Id in (select Equip_Id from Allocation where Is_Returned = 0 and Project_Id = @Project_Id)", f);
    public List<EquipmentDetails> GetEquipmentDetails(FilterData f) => GetList<EquipmentDetails>("select * from Equipment where Equip_Id = @Equip_Id", f);
    public List<Equipment_Location> GetCurrentProjectByEquipmentId(int Equip_Id) =>
        GetList<Equipment_Location>("select Equip_Id, Project_Id, Project_Name from Allocation join Project using(Project_Id) where Equip_Id = @Equip_Id and Is_Returned = 0", new { Equip_Id });

    public string InsertUpdateLogbook(LogBookList l) =>
        ExecuteScalar<string>("replace into Logbook values(nullif(@Logbook_Id, 0), @Equip_Id, @Project_Id, @Log_Date, @Operator_Id, @GUID) returning Logbook_Id", l);
    /// <summary>
    /// Readings and work done are deleted before the logbook row they refer to.
    /// </summary>
    public string DeleteLogbook(LogBookList l) =>
        ExecuteNonQuery("delete from LogbookMeterReading" + ByLogbook + "; delete from LogbookWorkDone" + ByLogbook + "; delete from Logbook" + ByLogbook, l).ToString();
    /// <summary>
    /// The delete runs once per element with that element's Logbook_Id, then every element is
    /// inserted. An empty list deletes and inserts nothing, so the old readings stay.
    /// </summary>
    public string InsertUpdateLogbookMeterReading(LogBookMeterReadingLst l)
    {
        ExecuteNonQuery("delete from LogbookMeterReading" + ByLogbook, l);
        return ExecuteNonQuery("insert into LogbookMeterReading values(@Logbook_Id, @Meter_Allocation_Id, @Reading)", l).ToString();
    }
    /// <summary>
    /// Uses the same replace-all pattern as the meter readings, for task status rows.
    /// </summary>
    public string InsertUpdateLogbookWorkDone(LogBookWorkDoneLst l)
    {
        ExecuteNonQuery("delete from LogbookWorkDone" + ByLogbook, l);
        return ExecuteNonQuery("insert into LogbookWorkDone values(@Logbook_Id, @SRM_Detail_Id, @Task_Status)", l).ToString();
    }
    public List<LogBookDetails> GetLogbookEquipmentDetails(FilterData f) => GetList<LogBookDetails>("select * from Logbook" + ByLogbook, f);
    public List<LogBookMeterReading> GetLogbookEquipmentMeterDetails(FilterData f) => GetList<LogBookMeterReading>("select * from LogbookMeterReading" + ByLogbook, f);
    public List<LogBookWorkDone> GetLogbookEquipmentTaskDetails(FilterData f) => GetList<LogBookWorkDone>("select * from LogbookWorkDone" + ByLogbook, f);
    public List<LogBookDetails> GetLogBookBrowseDetails(FilterData f) => GetList<LogBookDetails>("select *" + Logbooks, f);
    /// <summary>
    /// Three result sets come back in order: the filtered logbooks, their meter readings and their
    /// work done. Each child set is selected through the same Logbooks filter.
    /// </summary>
    public List<List<object>> GetLogBookExportData(FilterData f) => GetResultSets("select *" + Logbooks + "; select * from LogbookMeterReading where Logbook_Id in (select Logbook_Id"
        + Logbooks + "); select * from LogbookWorkDone where Logbook_Id in (select Logbook_Id" + Logbooks + ")", f);

    public List<MeterDetailsList> GetEquipAllocatedMeterList(int Project_No, int Equip_Id, int GUID) => GetList<MeterDetailsList>(Meters + " and Equip_Id = @Equip_Id", new { Project_No, Equip_Id, GUID });
    /// <summary>
    /// Project_No is fixed at 0, so the last reading is taken across all projects.
    /// </summary>
    public List<MeterDetails> GetMeterDetails(int Meter_Allocation_Id, int GUID) =>
        GetList<MeterDetails>(Meters + " and Meter_Allocation_Id = @Meter_Allocation_Id", new { Project_No = 0, Meter_Allocation_Id, GUID });
    public List<TaskDetails> GetTaskDetails(int Equip_Id, int Meter_Id) =>
        GetList<TaskDetails>("select d.* from SRMDetail d join ServiceRequestMaster using(SRMId) where Equip_Id = @Equip_Id and Meter_Id = @Meter_Id", new { Equip_Id, Meter_Id });
    /// <summary>
    /// Task_Status 0 matches any status, instr keeps tasks whose name contains Task_Name, and
    /// EquipmentDL.Page pages the result.
    /// </summary>
    public List<TaskDetails> GetLogBookTaskList(int Project_No, int Equip_Id, int GUID, int Task_Status, string Task_Name, int PageIndex, int PageSize) => GetList<TaskDetails>(
        "select SRM_Detail_Id, Task_Name, Task_Status, Log_Date from LogbookWorkDone join Logbook using(Logbook_Id) join SRMDetail using(SRM_Detail_Id) where Project_Id = @Project_No "
        + "and Equip_Id = @Equip_Id and GUID = @GUID and @Task_Status in (0, Task_Status) and instr(Task_Name, @Task_Name)" + EquipmentDL.Page,
        new { Project_No, Equip_Id, GUID, Task_Status, Task_Name, PageIndex, PageSize });
}
