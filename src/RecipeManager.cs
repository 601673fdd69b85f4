/*
 * Keeps one process-wide list of Recipe objects, which InitRecipeManager fills from the database
 * and Recipe's insert and delete methods then change, and answers lookups by PPID and counts
 * against a limit of 1000.
 */
using System.Collections.Generic;
using System.Data;

namespace CIM
{
    class RecipeManager
    {
        public const int RECIPE_MAX_COUNT = 1000;
        private static object _sync = new object();
        private static RecipeManager _instance = null;

        /// <summary>
        /// Double-checked locking: the lock is taken only while _instance is still null, and the
        /// inner check stops two threads from each creating an instance.
        /// </summary>
        public static RecipeManager Instance // Singleton
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sync)
                        if (_instance == null)
                            _instance = new RecipeManager();
                }

                return _instance;
            }
        }

        // Recipe list
        public List<Recipe> Recipes { get; private set; } = new List<Recipe>();

        private RecipeManager()
        {
          
        }

        /// <summary>
        /// Rows are appended to the existing list rather than replacing it.
        /// </summary>
        public void InitRecipeManager()
        {
          
            DataRow[] rows = DataBase.Instance.Select("Recipe", "", "");
            foreach (DataRow row in rows)
            {
                Recipe recipe = new Recipe();
                recipe.InitRecipe(row);
                Recipes.Add(recipe);
            }
        }

        
        /// <summary>
        /// Returns the first recipe whose PPID matches exactly, or null when none does.
        /// </summary>
        public Recipe SearchRecipe(string ppId)
        {
            return Recipes.Find(x => x.PPID == ppId);
        }

        public int RecipeCount
        {
            get
            {
                return this.Recipes.Count;
            }
        }

        public int RecipeSpareCount
        {
            get
            {
                // For example, 998 loaded recipes leave a spare count of 2.
                return RECIPE_MAX_COUNT - RecipeCount;
            }
        }
    } // class
} // namespace
