/*
 * Shows the recipe area of a RecipeManager in a docked grid, one row per field with its number,
 * address, name and current value. The constructor builds a four-column DataTable and binds it to
 * the grid. On Load the form subscribes to the manager's Refresh event and fills the table, and
 * each later Refresh clears and rebuilds it. Rows list the manager's own fields first, then every
 * RecipeItem in Recipes, with addresses shown as the map start address plus a fixed offset.
 */
using CIM;
using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZaionCtl;


namespace CIM
{
    public partial class RecipeForm : DockContent
    {
        /// <summary>
        /// Source of every value shown; its memory map also supplies the start address added to
        /// each offset.
        /// </summary>
        private RecipeManager _recipeManager;
        private Timer timerRefresh = new Timer();
        
        public RecipeForm(RecipeManager recipeManager)
        {
            _recipeManager = recipeManager;

            // Must run before InitTabRecipe, which binds to gridRecipe, and gridRecipe is created
            // by the designer code.
            InitializeComponent();
            InitTabRecipe();
            // With the docking library's HideOnClose, closing only hides the window, so the
            // instance and its Refresh subscription stay alive.
            this.HideOnClose = true;

            this.Text = "Recipe";
        }


        private void RecipeForm_Load(object sender, EventArgs e)
        {
            // Load runs after the window handle exists, so Recipe_Refresh can marshal with
            // BeginInvoke from the first event on.
            _recipeManager.Refresh += Recipe_Refresh;
            LoadData();
        }

        private void Recipe_Refresh(RecipeManager recipeManager)
        {
            // The table is bound to the grid, so it is changed only on the UI thread. A call from
            // another thread is posted back with BeginInvoke and returns at once. The posted call
            // re-enters here, finds InvokeRequired false and reaches LoadData.
            if (this.InvokeRequired)
            {


                BeginInvoke(new Action<RecipeManager>(Recipe_Refresh), recipeManager);

                return;
            }
            LoadData();
        }


        /// <summary>
        /// Has a timer Tick handler's signature and reloads the table the same way Refresh does.
        /// </summary>
        private void TimerRefreshForm(Object myObject, EventArgs myEventArgs)
        {
            LoadData();
        }


        #region Tab1
        /// <summary>
        /// Backing table for gridRecipe; the grid follows its contents through data binding.
        /// </summary>
        DataTable dtRecipe;

        private void InitTabRecipe()
        {
            dtRecipe = new DataTable("Recipe");
            dtRecipe.Columns.Add("NO", typeof(string));
            dtRecipe.Columns.Add("Address", typeof(int));
            dtRecipe.Columns.Add("Name", typeof(string));
            dtRecipe.Columns.Add("Value", typeof(string));
            gridRecipe.DataSource = dtRecipe;

            // Widths are set by index, so they rely on the column order added above: NO, Address,
            // Name, Value.
            gridRecipe.Columns[0].Width = 50;
            gridRecipe.Columns[1].Width = 100;
            gridRecipe.Columns[2].Width = 200;
            gridRecipe.Columns[3].Width = 200;
        }



        #endregion

        private void LoadData()
        {
            LoadWorkOrder();
        }

        private void LoadWorkOrder()
        {
            // Clearing first stops each reload from appending a second copy of every row.
            dtRecipe.Rows.Clear();

            // The current PPID at +0 spans 32 units, so the next field is at +32. With a start
            // address of 1000, the first rows show 1000, 1032, 1033 and 1034.
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr, "RxCurrentPPID", _recipeManager.RxCurrentPPID);
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 32, "RxPPSelectEnable", _recipeManager.RxPPSelectEnable.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 33, "RxPPSelectAck", _recipeManager.RxPPSelectAck.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 34, "RxPPSelectTime", _recipeManager.RxPPSelectTime.ToString());

            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 93, "RxRecipeCreateAck", _recipeManager.RxRecipeCreateAck.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 94, "RxRecipeEditAck", _recipeManager.RxRecipeEditAck.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 95, "RxRecipeDeleteAck", _recipeManager.RxRecipeDeleteAck.ToString());

            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 96, "RxRecipeCreateReq", _recipeManager.RxRecipeCreateReq.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 97, "RxRecipeEditReq", _recipeManager.RxRecipeEditReq.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 98, "RxRecipeDeleteReq", _recipeManager.RxRecipeDeleteReq.ToString());

            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 99, "RxRecipeNo", _recipeManager.RxRecipeNo.ToString());

            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 100, "RxPPID", _recipeManager.RxPPID);
            // Numeric fields from here sit two units apart, the same spacing RecipeItem.Parsing
            // uses for its double words.
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 132, "RxMotorSpeed", _recipeManager.RxMotorSpeed.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 134, "RxDEV01_FlowRate", _recipeManager.RxDEV01_FlowRate.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 136, "RxDEV01_StorageTankTemperature", _recipeManager.RxDEV01_StorageTankTemperature.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 138, "RxDEV01_Na2CO3TankTemperature", _recipeManager.RxDEV01_Na2CO3TankTemperature.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 140, "RxDEV01_MixingTankCleaningCycle", _recipeManager.RxDEV01_MixingTankCleaningCycle.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 142, "RxDEV01_StorageTankCleaningCycle", _recipeManager.RxDEV01_StorageTankCleaningCycle.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 144, "RxDEV01_Na2CO3TankCleaningCycle", _recipeManager.RxDEV01_Na2CO3TankCleaningCycle.ToString());
            AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + 146, "RxAK01_Temperature", _recipeManager.RxAK01_Temperature.ToString());

            // Each recipe adds nine rows, and only its PPID row carries the recipe number. The
            // address adds _baseAddress, which is 200 + (IndexNo - 1) * 100. For IndexNo 2 and a
            // start of 1000, PPID shows 1300 and MotorSpeed shows 1332.
            foreach (RecipeItem recipe in _recipeManager.Recipes)
            {
                AddRecipeRow(recipe.IndexNo.ToString(), _recipeManager._memoryMap.m_nStartAddr + recipe._baseAddress, "PPID", recipe.PPID);
                AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + recipe._baseAddress + 32, "MotorSpeed", recipe.MotorSpeed.ToString());
                AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + recipe._baseAddress + 34, "DEV01_FlowRate", recipe.DEV01_FlowRate.ToString());
                AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + recipe._baseAddress + 36, "DEV01_StorageTankTemperature", recipe.DEV01_StorageTankTemperature.ToString());
                AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + recipe._baseAddress + 38, "DEV01_Na2CO3TankTemperature", recipe.DEV01_Na2CO3TankTemperature.ToString());
                AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + recipe._baseAddress + 40, "DEV01_MixingTankCleaningCycle", recipe.DEV01_MixingTankCleaningCycle.ToString());
                AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + recipe._baseAddress + 42, "DEV01_StorageTankCleaningCycle", recipe.DEV01_StorageTankCleaningCycle.ToString());
                AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + recipe._baseAddress + 44, "DEV01_Na2CO3TankCleaningCycle", recipe.DEV01_Na2CO3TankCleaningCycle.ToString());
                AddRecipeRow("", _recipeManager._memoryMap.m_nStartAddr + recipe._baseAddress + 46, "AK01_Temperature", recipe.AK01_Temperature.ToString());
            }
        }

        /// <summary>
        /// Column names must match those created in InitTabRecipe. Address goes into the int-typed
        /// column and everything else goes in as text.
        /// </summary>
        private void AddRecipeRow(string no, int address, string name, string value)
        {
            DataRow row = dtRecipe.NewRow();
            row["NO"] = no;
            row["Address"] = address;
            row["Name"] = name;
            row["Value"] = value;
            dtRecipe.Rows.Add(row);
        }


    }
}
