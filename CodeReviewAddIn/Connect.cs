/*
 * Entry point loaded by the host. On connection it keeps the host and add-in objects, starts the
 * services, registers the commands through CodeReviewCommandProvider and builds the menu tree, in
 * that order. QueryStatus and Exec then hand the provider's commands to it. On disconnection the
 * three services are unloaded.
 */
using System;
using AddInCore.Services;
using CodeReviewAddIn.AddInTree;
using CodeReviewAddIn.Commands;
using EnvDTE;
using EnvDTE80;
using Extensibility;

namespace CodeReviewAddIn
{
    /// <summary>
    /// The add-in that the host creates: it starts the services, registers the commands and
    /// builds the menu, then answers the host for the commands.
    /// </summary>
    public class Connect : IDTExtensibility2, IDTCommandTarget
    {
        private DTE2 _applicationObject;
        private AddIn _addInInstance;
        private CodeReviewCommandProvider _provider;

        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            _applicationObject = (DTE2)application;
            _addInInstance = (AddIn)addInInst;

            // Started before anything else, because commands and forms get TFSService from
            // ServiceManager.
            ServiceManager.Instance.InitializeServicesSubSystem();

            _provider = new CodeReviewCommandProvider(_addInInstance, _applicationObject);
            _provider.InitializeProvider();

            new CodeReviewAddInTree(_applicationObject, _addInInstance).BuildAddInTree();
        }

        /// <summary>
        /// Unloads the services, as IService asks on the host's dispose.
        /// </summary>
        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {
            // The services are unloaded in this fixed order: TFSService, then LogService, then
            // ConfigService.
            foreach (Type serviceType in new Type[] { typeof(TFSService), typeof(LogService), typeof(ConfigService) })
                ServiceManager.Instance.GetService<IService>(serviceType).UnloadService();
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        public void OnBeginShutdown(ref Array custom)
        {
        }

        public void QueryStatus(string CmdName, vsCommandStatusTextWanted NeededText, ref vsCommandStatus StatusOption, ref object CommandText)
        {
            // Status is set only when no text is asked for and the command belongs to the
            // provider; otherwise StatusOption keeps the value the host passed.
            if (NeededText == vsCommandStatusTextWanted.vsCommandStatusTextWantedNone && _provider.IsCommandExists(CmdName))
                StatusOption = _provider.QueryStatus(CmdName);
        }

        public void Exec(string CmdName, vsCommandExecOption ExecuteOption, ref object VariantIn, ref object VariantOut, ref bool Handled)
        {
            // Reset first, so any other option or command is reported to the host as not handled.
            Handled = false;
            if (ExecuteOption == vsCommandExecOption.vsCommandExecOptionDoDefault && _provider.IsCommandExists(CmdName))
            {
                // The command's result goes back to the host through VariantOut.
                VariantOut = _provider.Execute(CmdName);
                Handled = true;
            }
        }
    }
}
