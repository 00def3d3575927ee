/*
 * Forwards material-issue and logbook operations to one OperationDL created in the constructor.
 * These cover stock and category lookups; saving, browsing and deleting material issues; reading
 * and writing logbook entries with their meter readings and work done; and export, meter and task
 * lookups. Every method hands its arguments on unchanged and returns the data layer's result, so
 * each save's string and each list's contents are decided in OperationDL.
 */
using System.Collections.Generic;
using DataAccessLayer;
using HighriseEntityFramework;

namespace BusinessLogicLayer
{
    public class OperationBL
    {
        OperationDL _obj;
        public OperationBL()
        {
            _obj = new OperationDL();
        }
        public List<MaterialStockdetails> GetMaterialStockdetails(int StoreNo, int MaterialNo)
        {
            return _obj.GetMaterialStockdetails(StoreNo, MaterialNo);
        }

        public List<MaterialCategoryFromMaterial> GetMaterialCateDetails(int LibNo, int MaterialNo)
        {
            return _obj.GetMaterialCateDetails(LibNo, MaterialNo);

        }
        /// <summary>
        /// Forwards to OperationDL.InsetUpdateIssueMaterial, a differently named method, passing
        /// the whole issue list in one call.
        /// </summary>
        public string InsertUpdateIssueMaterial(EquipmentMaterialIssueLst objMaterialIssue )
        {
            return _obj.InsetUpdateIssueMaterial(objMaterialIssue);

        }

        public List<EquipmentMaterialIssueBrowse> GetMaterialIssueBrowse(FilterData _objM)
        {
            return _obj.GetMaterialIssueBrowse(_objM);
        }

        public string DeleteIssueMaterial(EquipmentMaterialIssue _objM)
        {
            return _obj.DeleteIssueMaterial(_objM);
        }

        public List<LogbookEquipmentList> GetLogbookEquipmentList(FilterData _objM)
        {
            return _obj.GetLogbookEquipmentList(_objM);
        }

        public List<EquipmentDetails> GetEquipmentDetails(FilterData _objM)
        {
            return _obj.GetEquipmentDetails(_objM);
        }

        /// <summary>
        /// The logbook detail, meter and task reads each take the same FilterData but are separate
        /// data-layer calls, so a screen that needs all three makes three requests.
        /// </summary>
        public List<LogBookDetails> GetLogbookEquipmentDetails(FilterData _objM)
        {
            return _obj.GetLogbookEquipmentDetails(_objM);
        }

        public List<LogBookMeterReading> GetLogbookEquipmentMeterDetails(FilterData _objM)
        {
            return _obj.GetLogbookEquipmentMeterDetails(_objM);
        }

        public List<LogBookWorkDone> GetLogbookEquipmentTaskDetails(FilterData _objM)
        {
            return _obj.GetLogbookEquipmentTaskDetails(_objM);
        }

        public string InsertUpdateLogbook(LogBookList objLogBook)
        {
            return _obj.InsertUpdateLogbook(objLogBook);
        }

        public string DeleteLogbook(LogBookList objLogBook)
        {
            return _obj.DeleteLogbook(objLogBook);
        }

        /// <summary>
        /// Meter readings and work done are saved through their own list objects, separately from
        /// InsertUpdateLogbook.
        /// </summary>
        public string InsertUpdateLogbookMeterReading(LogBookMeterReadingLst objM)
        {
            return _obj.InsertUpdateLogbookMeterReading(objM);
        }

        public string InsertUpdateLogbookWorkDone(LogBookWorkDoneLst objM)
        {
            return _obj.InsertUpdateLogbookWorkDone(objM);
        }

        public List<LogBookDetails> GetLogBookBrowseDetails(FilterData _objM)
        {
            return _obj.GetLogBookBrowseDetails(_objM);
        }

        public List<Equipment_Location> GetCurrentProjectByEquipmentId(int Equip_Id)
        {
            return _obj.GetCurrentProjectByEquipmentId(Equip_Id);
        }

        /// <summary>
        /// Returns nested lists of untyped objects, so callers must know the layout that
        /// OperationDL produces.
        /// </summary>
        public List<List<object>> GetLogBookExportData(FilterData _objM)
            {
                return _obj.GetLogBookExportData(_objM);
            }

        public List<MeterDetailsList> GetEquipAllocatedMeterList(int Project_No, int Equip_Id, int GUID)
        {
            return _obj.GetEquipAllocatedMeterList(Project_No, Equip_Id, GUID);
        }

        public List<MeterDetails> GetMeterDetails(int Meter_Allocation_Id, int GUID)
        {
            return _obj.GetMeterDetails(Meter_Allocation_Id, GUID);
        }

        /// <summary>
        /// Task_Status, Task_Name, PageIndex and PageSize go to the data layer unchanged, along
        /// with the project, equipment and GUID; any filtering and paging happen there.
        /// </summary>
        public List<TaskDetails> GetLogBookTaskList(int Project_No, int Equip_Id, int GUID, int Task_Status, string Task_Name, int PageIndex, int PageSize)
        {
            return _obj.GetLogBookTaskList(Project_No, Equip_Id, GUID,Task_Status, Task_Name, PageIndex, PageSize);
        }

        /// <summary>
        /// Takes only an equipment id and a meter id; unlike GetLogBookTaskList, it has no paging
        /// or GUID.
        /// </summary>
        public List<TaskDetails> GetTaskDetails(int Equip_Id, int Meter_Id)
        {
            return _obj.GetTaskDetails(Equip_Id, Meter_Id);
        }
    }
}
