/*
 * Forwards equipment-allocation requests to one AllocationDL, created with the object, and returns
 * its results unchanged. The results are browse rows, the string from a save, and the work-order
 * and store detail lists for ERN data.
 */
using System.Collections.Generic;
using DataAccessLayer;
using HighriseEntityFramework;

namespace BusinessLogicLayer
{
    public class AllocationBL
    {
        AllocationDL _obj;
        public AllocationBL()
        {
            _obj = new AllocationDL();
        }

        public List<EquipmentAllocationBrowseData> GetEquipAllocationBrowseData(EquipmentAllocationFilter objFilter)
        {
            return _obj.GetEquipAllocationBrowseData(objFilter);
        }
        /// <summary>
        /// The allocation entity goes to the data layer as is, and the string it returns is passed
        /// back without checks.
        /// </summary>
        public string SaveEquipmentAllocation(EquipmentAllocation objFilter)
        {
            return _obj.SaveEquipmentAllocation(objFilter);
        }

        public List<WoERNDetails> GetWODetails_ForERNData(ERNDetailsFilter objFilter)
        {
            return _obj.GetWODetails_ForERNData(objFilter);
        }

        public List<allocationERNDetails> GetAllocateStoreDetails_ForERNData(ERNDetails_ReturnfromEquipStoreFilter objFilter)
        {
            return _obj.GetAllocateStoreDetails_ForERNData(objFilter);
        }
    }
}
