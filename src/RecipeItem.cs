/*
 * Holds one recipe's values as read from a PLC memory map and tracks whether any of them changed.
 * Each recipe owns a 100-unit block whose start depends on its number. Parsing reads a 32-unit
 * PPID string from that block, then eight double words at two-unit steps. Every property setter
 * raises a private modified flag only when the value actually differs. At the end of Parsing that
 * flag is cleared and passed on to the manager's own _modified flag.
 */
using System.Text;
using ZaionIO;

namespace CIM
{
    internal class RecipeItem
    {
        private RecipeManager _recipeManager;

        public int IndexNo = 1;
        /// <summary>
        /// This default equals what the constructor computes for index 1.
        /// </summary>
        public int _baseAddress = 200;

        /// <summary>
        /// Raised by any setter that changes a value; read and cleared by Parsing.
        /// </summary>
        private bool _modified = false;


        #region property

        private string _PPID = "";
        public string PPID
        {
            get
            {
                return _PPID;
            }
            set
            {
                // An equal value returns early, so rereading unchanged memory does not mark the
                // recipe as modified.
                if (_PPID == value)
                    return;
                _PPID = value;
                _modified = true;
            }
        }

        private uint _motorSpeed;
        public uint MotorSpeed
        {
            get
            {
                return _motorSpeed;
            }
            set
            {
                if (_motorSpeed == value)
                    return;
                _motorSpeed = value;
                _modified = true;
            }
        }

        private uint _DEV01_FlowRate;
        public uint DEV01_FlowRate
        {
            get
            {
                return _DEV01_FlowRate;
            }
            set
            {
                if (_DEV01_FlowRate == value)
                    return;
                _DEV01_FlowRate = value;
                _modified = true;
            }
        }

        private uint _DEV01_StorageTankTemperature;
        public uint DEV01_StorageTankTemperature
        {
            get
            {
                return _DEV01_StorageTankTemperature;
            }
            set
            {
                if (_DEV01_StorageTankTemperature == value)
                    return;
                _DEV01_StorageTankTemperature = value;
                _modified = true;
            }
        }



        private uint _DEV01_Na2CO3TankTemperature;
        public uint DEV01_Na2CO3TankTemperature
        {
            get
            {
                return _DEV01_Na2CO3TankTemperature;
            }
            set
            {
                if (_DEV01_Na2CO3TankTemperature == value)
                    return;
                _DEV01_Na2CO3TankTemperature = value;
                _modified = true;
            }
        }



        private uint _DEV01_MixingTankCleaningCycle;
        public uint DEV01_MixingTankCleaningCycle
        {
            get
            {
                return _DEV01_MixingTankCleaningCycle;
            }
            set
            {
                if (_DEV01_MixingTankCleaningCycle == value)
                    return;
                _DEV01_MixingTankCleaningCycle = value;
                _modified = true;
            }
        }



        private uint _DEV01_StorageTankCleaningCycle;
        public uint DEV01_StorageTankCleaningCycle
        {
            get
            {
                return _DEV01_StorageTankCleaningCycle;
            }
            set
            {
                if (_DEV01_StorageTankCleaningCycle == value)
                    return;
                _DEV01_StorageTankCleaningCycle = value;
                _modified = true;
            }
        }





        private uint _DEV01_Na2CO3TankCleaningCycle;
        public uint DEV01_Na2CO3TankCleaningCycle
        {
            get
            {
                return _DEV01_Na2CO3TankCleaningCycle;
            }
            set
            {
                if (_DEV01_Na2CO3TankCleaningCycle == value)
                    return;
                _DEV01_Na2CO3TankCleaningCycle = value;
                _modified = true;
            }
        }


        private uint _AK01_Temperature;
        public uint AK01_Temperature
        {
            get
            {
                return _AK01_Temperature;
            }
            set
            {
                if (_AK01_Temperature == value)
                    return;
                _AK01_Temperature = value;
                _modified = true;
            }
        }


        public string Explanation = "";

        #endregion

        public RecipeItem(RecipeManager recipeManager, int indexNo)
        {
            _recipeManager = recipeManager;
            IndexNo = indexNo;
            // Recipes lie 100 units apart starting at 200: index 1 gives 200, 2 gives 300 and 5
            // gives 600. An index of 0 or less gives an address below 200.
            _baseAddress = 200 + (indexNo - 1) * 100;
        }



        /// <summary>
        /// Assigns through the property setters rather than the fields, so values that did not
        /// change leave _modified false. Offsets here are relative to the map, and the form adds
        /// the map's start address for display.
        /// </summary>
        public void Parsing(MemoryMap map)
        {

            // The PPID string fills units 0 to 31 of the block, so the first double word starts at
            // +32.
            PPID = map.GetString(_baseAddress, 32);
            MotorSpeed = map.GetDWord(_baseAddress + 32);
            DEV01_FlowRate = map.GetDWord(_baseAddress + 34);
            DEV01_StorageTankTemperature = map.GetDWord(_baseAddress + 36);
            DEV01_Na2CO3TankTemperature = map.GetDWord(_baseAddress + 38);
            DEV01_MixingTankCleaningCycle = map.GetDWord(_baseAddress + 40);
            DEV01_StorageTankCleaningCycle = map.GetDWord(_baseAddress + 42);
            DEV01_Na2CO3TankCleaningCycle = map.GetDWord(_baseAddress + 44);
            AK01_Temperature = map.GetDWord(_baseAddress + 46);


            // The local flag is reset so the next Parsing reports only later changes. The
            // manager's flag is set here but not cleared, so a single changed recipe is enough to
            // mark it.
            if (_modified == true)
            {
                _modified = false;
                _recipeManager._modified = true;
            }
        }
    }
}
