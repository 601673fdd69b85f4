/*
 * Holds one recipe's parameters under its PPID, fills them from a DataRow, and writes them to the
 * shared database while keeping RecipeManager's in-memory list and the host reports in step. A
 * property setter marks the recipe as modified only when the value actually changes, and
 * UpdateRecipe writes only when that flag is set. Insert, update and delete each work on the
 * database first. They then change the manager's list where needed, and finally call
 * HostGem.Instance.ReportPPChanged with 1, 2 or 3. The database row is located through
 * DataBaseFilter, which is built from the PPID.
 */
using System.Collections.Generic;

using System.Data;

using System;

namespace CIM
{
    public class Recipe
    {
        private int _motorSpeed;
        private int _DEV01_FlowRate;
        private double _DEV01_StorageTankTemperature;
        private double _DEV01_Na2CO3TankTemperature;
        private int _DEV01_MixingTankCleaningCycle;
        private int _DEV01_StorageTankCleaningCycle;
        private int _DEV01_Na2CO3TankCleaningCycle;
        private double _AK01_Temperature;
        public string PPID { get; private set; }
        private string _explanation;
        public string Explanation
        {
            get { return _explanation; }
            set
            {
                if (_explanation == value)
                    return;

                _explanation = value;
                _modified = true;
            }
        }
        /// <summary>
        /// Starts false. InitRecipe assigns the backing fields directly, so a recipe just loaded
        /// from a row also counts as unmodified.
        /// </summary>
        private bool _modified = false;

        public Recipe()
        {


        }
        /// <summary>
        /// PPID has a private setter, so after construction only InitRecipe can change it. The
        /// parameters stay at 0 or 0.0 until they are set.
        /// </summary>
        public Recipe(string ppid)
        {
            PPID = ppid;
        }

        /// <summary>
        /// Reads each column by name into its backing field, bypassing the setters, so _modified is
        /// not touched. Each numeric column is passed with a fallback of 0 or 0.0 that matches the
        /// field's type.
        /// </summary>
        public void InitRecipe(DataRow row)
        {
            PPID = row["PPID"].ToString();
            _explanation = row["Explanation"].ToString();

            _motorSpeed = ParamUtil.Nvl(row["MotorSpeed"], 0);
            _DEV01_FlowRate = ParamUtil.Nvl(row["DEV01_FlowRate"], 0);
            _DEV01_StorageTankTemperature = ParamUtil.Nvl(row["DEV01_StorageTankTemperature"], 0.0);
            _DEV01_Na2CO3TankTemperature = ParamUtil.Nvl(row["DEV01_Na2CO3TankTemperature"], 0.0);
            _DEV01_MixingTankCleaningCycle = ParamUtil.Nvl(row["DEV01_MixingTankCleaningCycle"], 0);
            _DEV01_StorageTankCleaningCycle = ParamUtil.Nvl(row["DEV01_StorageTankCleaningCycle"], 0);
            _DEV01_Na2CO3TankCleaningCycle = ParamUtil.Nvl(row["DEV01_Na2CO3TankCleaningCycle"], 0);
            _AK01_Temperature = ParamUtil.Nvl(row["AK01_Temperature"], 0.0);

        }

        /// <summary>
        /// The database insert runs before the list add and the report. If Insert throws, the
        /// recipe is not added to RecipeManager.Recipes and no report is sent.
        /// </summary>
        public void InsertRecipe()
        {
            // PPID must be unique among loaded recipes; the check only covers the manager's list.
            if (RecipeManager.Instance.Recipes.Exists(x => x.PPID == PPID))
                throw new Exception("중복된 Recipe PPID[" + PPID + "]");

            // The keys are the Recipe table's column names, the same names InitRecipe reads back,
            // so renaming one here without the other breaks the round trip.
            Dictionary<string, object> values = new Dictionary<string, object>();
            values["PPID"] = PPID;
            values["Explanation"] = Explanation;

            values["MotorSpeed"] = MotorSpeed;
            values["DEV01_FlowRate"] = DEV01_FlowRate;
            values["DEV01_StorageTankTemperature"] = DEV01_StorageTankTemperature;
            values["DEV01_Na2CO3TankTemperature"] = DEV01_Na2CO3TankTemperature;
            values["DEV01_MixingTankCleaningCycle"] = DEV01_MixingTankCleaningCycle;
            values["DEV01_StorageTankCleaningCycle"] = DEV01_StorageTankCleaningCycle;
            values["DEV01_Na2CO3TankCleaningCycle"] = DEV01_Na2CO3TankCleaningCycle;
            values["AK01_Temperature"] = AK01_Temperature;

            DataBase.Instance.Insert("Recipe", values);
            RecipeManager.Instance.Recipes.Add(this);

            // Report code 1 follows an insert, 2 an update and 3 a delete.
            HostGem.Instance.ReportPPChanged(PPID, 1);
        }

        public void UpdateRecipe()
        {  
            // With no changed value since the last write, this call does nothing: no database
            // write and no report.
            if (!_modified) 
                return;

            // PPID is not included. It is the key matched by DataBaseFilter, so the row's PPID
            // itself never changes here.
            Dictionary<string, object> values = new Dictionary<string, object>();
            values["Explanation"] = Explanation;

            values["MotorSpeed"] = MotorSpeed;
            values["DEV01_FlowRate"] = DEV01_FlowRate;
            values["DEV01_StorageTankTemperature"] = DEV01_StorageTankTemperature;
            values["DEV01_Na2CO3TankTemperature"] = DEV01_Na2CO3TankTemperature;
            values["DEV01_MixingTankCleaningCycle"] = DEV01_MixingTankCleaningCycle;
            values["DEV01_StorageTankCleaningCycle"] = DEV01_StorageTankCleaningCycle;
            values["DEV01_Na2CO3TankCleaningCycle"] = DEV01_Na2CO3TankCleaningCycle;
            values["AK01_Temperature"] = AK01_Temperature;
         
            // If Update throws, _modified stays true and the report is skipped.
            DataBase.Instance.Update("Recipe", DataBaseFilter, values);
            // Cleared only once the write has returned, so a failed update is written again on
            // the next call.
            _modified = false;

            HostGem.Instance.ReportPPChanged(PPID, 2);
        }

        public bool DeleteRecipe()
        {  
            // While the booth's current RxPPID equals this PPID, the method returns false and
            // leaves the database and the list unchanged.
            if (MasterPLC.Instance.Booth.RxPPID ==PPID) // 임시 Port별 사용하여 지우도록함
                return false;

            // The order is database delete, then list removal, then report. A failed delete leaves
            // the recipe in the list and sends no report.
            DataBase.Instance.Delete("Recipe", DataBaseFilter);
            RecipeManager.Instance.Recipes.Remove(this);
            HostGem.Instance.ReportPPChanged(PPID, 3);

            return true;
        }

        public int MotorSpeed
        {
            get { return _motorSpeed; }
            // Every parameter setter follows this pattern. Assigning the value already held does
            // not set _modified, so a later UpdateRecipe call still skips the write.
            set
            {
                if (_motorSpeed == value)
                    return;

                _motorSpeed = value;
                _modified = true;
            }
        }

        public int DEV01_FlowRate
        {
            get { return _DEV01_FlowRate; }
            set
            {
                if (_DEV01_FlowRate == value)
                    return;

                _DEV01_FlowRate = value;
                _modified = true;
            }
        }

        public double DEV01_StorageTankTemperature
        {
            get { return _DEV01_StorageTankTemperature; }
            set
            {
                // The comparison is an exact double equality, so 25.0 assigned over 25.0 marks
                // nothing, while any different double value, however close, does.
                if (_DEV01_StorageTankTemperature == value)
                    return;

                _DEV01_StorageTankTemperature = value;
                _modified = true;
            }
        }
        public double DEV01_Na2CO3TankTemperature
        {
            get { return _DEV01_Na2CO3TankTemperature; }
            set
            {
                if (_DEV01_Na2CO3TankTemperature == value)
                    return;

                _DEV01_Na2CO3TankTemperature = value;
                _modified = true;
            }
        }
        public int DEV01_MixingTankCleaningCycle
        {
            get { return _DEV01_MixingTankCleaningCycle; }
            set
            {
                if (_DEV01_MixingTankCleaningCycle == value)
                    return;

                _DEV01_MixingTankCleaningCycle = value;
                _modified = true;
            }
        }
        public int DEV01_StorageTankCleaningCycle
        {
            get { return _DEV01_StorageTankCleaningCycle; }
            set
            {
                if (_DEV01_StorageTankCleaningCycle == value)
                    return;

                _DEV01_StorageTankCleaningCycle = value;
                _modified = true;
            }
        }
        public int DEV01_Na2CO3TankCleaningCycle
        {
            get { return _DEV01_Na2CO3TankCleaningCycle; }
            set
            {
                if (_DEV01_Na2CO3TankCleaningCycle == value)
                    return;

                _DEV01_Na2CO3TankCleaningCycle = value;
                _modified = true;
            }
        }
        public double AK01_Temperature
        {
            get { return _AK01_Temperature; }
            set
            {
                if (_AK01_Temperature == value)
                    return;

                _AK01_Temperature = value;
                _modified = true;
            }
        }
        public string DataBaseFilter
        {
            get
            {
                // Single quotes are doubled so the PPID stays inside one quoted literal. For
                // example, A'B gives PPID = 'A''B', and a null PPID gives PPID = ''.
                return "PPID = '" + (PPID ?? "").Replace("'", "''") + "'";
            }
        }
    } // class
} // namespace
