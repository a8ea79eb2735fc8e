using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;

namespace FREEWAY_111.Properties
{
    [CompilerGenerated]
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("FREEWAY_111.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = resourceManager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Line_Down_3x
        {
            get
            {
                object obj = ResourceManager.GetObject("Line_Down_3x", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap Line_Up_3x
        {
            get
            {
                object obj = ResourceManager.GetObject("Line_Up_3x", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static string strAboutTitle
        {
            get
            {
                return ResourceManager.GetString("strAboutTitle", resourceCulture);
            }
        }

        internal static string strAboutTitle_en
        {
            get
            {
                return ResourceManager.GetString("strAboutTitle_en", resourceCulture);
            }
        }

        internal static string strUpdateHistory
        {
            get
            {
                return ResourceManager.GetString("strUpdateHistory", resourceCulture);
            }
        }

        internal static string strUpdateHistory_en
        {
            get
            {
                return ResourceManager.GetString("strUpdateHistory_en", resourceCulture);
            }
        }
    }
}
