//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx, in the form the resource designer writes.
//------------------------------------------------------------------------------

namespace CIM.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CIM.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Add_user_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Add_user_icon"))); }
        }

        internal static System.Drawing.Bitmap City_Siren_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("City_Siren_icon"))); }
        }

        internal static System.Drawing.Bitmap Computer_Hardware_System_Information_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Computer_Hardware_System_Information_icon"))); }
        }

        internal static System.Drawing.Bitmap Editing_Overview_Pages_4_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Editing_Overview_Pages_4_icon"))); }
        }

        internal static System.Drawing.Bitmap Exit
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Exit"))); }
        }

        internal static System.Drawing.Bitmap Finance_Coins_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Finance_Coins_icon"))); }
        }

        internal static System.Drawing.Bitmap Programming_Administrative_Tools_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Programming_Administrative_Tools_icon"))); }
        }

        internal static System.Drawing.Bitmap Programming_Error_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Programming_Error_icon"))); }
        }

        internal static System.Drawing.Bitmap Programming_To_Do_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Programming_To_Do_icon"))); }
        }

        internal static System.Drawing.Bitmap delete
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete"))); }
        }

        internal static System.Drawing.Bitmap tsbLightError_Image
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("tsbLightError_Image"))); }
        }

        internal static System.Drawing.Bitmap tsbLightReceive_Image
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("tsbLightReceive_Image"))); }
        }

        internal static System.Drawing.Bitmap tsbLightSend_Image
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("tsbLightSend_Image"))); }
        }

        internal static System.Drawing.Bitmap visual
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("visual"))); }
        }
    }
}
