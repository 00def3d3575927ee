/*
 * Handles listing, insert-or-update and delete for six master tables through one MasterServicesDL
 * created in the constructor. The tables are manufacturers, equipment categories, statutory items,
 * equipment stores, store types and operators. Each list method takes a FilterData and returns
 * typed rows, and each save and delete method takes the same row type the list returns, so a row
 * read from a list can be edited and sent back. Saves and deletes all return a string from the
 * data layer, which this class passes back without reading it.
 */
using System.Collections.Generic;
using DataAccessLayer;
using HighriseEntityFramework.Master;

namespace BusinessLogicLayer
{
    public class MasterServicesBL
    {
        /// <summary>
        /// A single data-layer instance shared by all eighteen methods.
        /// </summary>
        MasterServicesDL _obj;
        public MasterServicesBL()
        {
            _obj = new MasterServicesDL();
        }

        public List<ManufactureList> GetManufactureList(FilterData _objM)
        {
            return _obj.GetManufactureList(_objM);
        }
        /// <summary>
        /// One method serves both insert and update; which one happens is decided in the data layer
        /// from the ManufactureList passed in.
        /// </summary>
        public string InsertUpdateManufacture(ManufactureList _objM)
        {
            return _obj.InsertUpdateManufacture(_objM);
        }
        /// <summary>
        /// Delete takes the whole ManufactureList row, not just an id, and returns the data layer's
        /// string.
        /// </summary>
        public string DeleteManufacture(ManufactureList _objM)
        {
            return _obj.DeleteManufacture(_objM);
        }
        public List<EquipmentCategoryList> GetEquipmentCategoryList(FilterData _objM)
        {
            return _obj.GetEquipmentCategoryList(_objM);
        }
        public string InsertUpdateEquipmentCategory(EquipmentCategoryList _objM)
        {
            return _obj.InsertUpdateEquipmentCategory(_objM);
        }
        public string DeleteEquipmentCategory(EquipmentCategoryList _objM)
        {
            return _obj.DeleteEquipmentCategory(_objM);
        }
        public List<EquipmentStatutoryList> GetEquipmentStatutoryList(FilterData _objM)
        {
            return _obj.GetEquipmentStatutoryList(_objM);
        }
        public string InsertUpdateEquipmentStatutory(EquipmentStatutoryList _objM)
        {
            return _obj.InsertUpdateEquipmentStatutory(_objM);
        }
        public string DeleteEquipmentStatutory(EquipmentStatutoryList _objM)
        {
            return _obj.DeleteEquipmentStatutory(_objM);
        }
        public List<EquipmentStoreList> GetEquipmentStoreList(FilterData _objM)
        {
            return _obj.GetEquipmentStoreList(_objM);
        }
        public string InsertUpdateEquipmentStore(EquipmentStoreList _objM)
        {
            return _obj.InsertUpdateEquipmentStore(_objM);
        }
        public string DeleteEquipmentStore(EquipmentStoreList _objM)
        {
            return _obj.DeleteEquipmentStore(_objM);
        }
        public List<StoreTypeList> GetStoreTypeList(FilterData _objM)
        {
            return _obj.GetStoreTypeList(_objM);
        }
        public string InsertUpdateStoreType(StoreTypeList _objM)
        {
            return _obj.InsertUpdateStoreType(_objM);
        }
        public string DeleteStoreType(StoreTypeList _objM)
        {
            return _obj.DeleteStoreType(_objM);
        }

        public List<OperatorList> GetOperatorList(FilterData objFlter)
        {
            return _obj.GetOperatorList(objFlter);
        }

        public string InsertUpdateOperator(OperatorList objFlter)
        {
            return _obj.InsertUpdateOperator(objFlter);
        }
        public string DeleteOperator(OperatorList objFlter)
        {
            return _obj.DeleteOperator(objFlter);
        }
    }
}
