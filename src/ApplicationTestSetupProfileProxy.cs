/*
 * Adapts an application test setup profile to a string proxy so a title field can read and write
 * the profile's name. The proxy is built on the first read of TitleProxy and the same instance is
 * returned afterwards, its getter and setter routed through SetupTitle. Assigning a null title is
 * ignored and leaves the stored name unchanged.
 */
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    public class ApplicationTestSetupProfileProxy : SingleAutoRefHolder
    {
        private StringProxy titleProxy;
        private StringProxy.GetValueMethod titleGetValueMethod;
        private StringProxy.SetValueMethod titleSetValueMethod;

        private IApplicationTestSetupProfile profileIO;

        public string SetupTitle
        {
            get
            {
                return this.profileIO.Name;
            }

            set
            {
                if (value != null)
                {
                    this.profileIO.Name = value;
                }
            }
        }

        public ApplicationTestSetupProfileProxy(IApplicationTestSetupProfile argProfile)
            : base(argProfile)
        {
            profileIO = argProfile;
        }

        private string GetSetupTitleValue()
        {
            return this.SetupTitle;
        }

        private void SetSetupTitleValue(string value)
        {
            this.SetupTitle = value;
        }

        public IStringProxy TitleProxy
        {
            get
            {
                if( this.titleProxy == null )
                {
                    titleGetValueMethod = new StringProxy.GetValueMethod(GetSetupTitleValue);
                    titleSetValueMethod = new StringProxy.SetValueMethod(SetSetupTitleValue);
                    // Only the setter and getter are supplied; the remaining three constructor
                    // arguments are null.
                    titleProxy = new StringProxy( titleSetValueMethod, titleGetValueMethod, null, null, null);
                }
                return titleProxy;
            }
        }
    }
}
