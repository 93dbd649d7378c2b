/*
 * Polls a robot controller on a long-running background task and writes the results into the one
 * status view model that the view also binds to. The view model's IP and Updating properties steer
 * each pass. With a usable address, the pass reads in fixed order the file name, four panel
 * outputs, two panel inputs, the latest alarm and the current program, then sleeps one second.
 * With Updating off, the pass clears the status fields instead.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Sydano.Communication.Robot;
using Microsoft.Extensions.DependencyInjection;

namespace FRStatusViewerControl
{
    public class Controller
    {
        /// <summary>
        /// A reply equal to this value counts as on, and each panel read compares against it.
        /// </summary>
        private static readonly string Success = SydanoFRVarProxy.StatusNames.PointOn;

        private readonly IServiceProvider services;

        public IServiceProvider Services => services;

        public Controller()
        {
            this.services = this.ConfigureServices();
        }

        public void Start()
        {
            // This is the same instance the view binds to, so values written below show in the
            // view.
            StatusViewModel vm = Services.GetService<StatusViewModel>();
            // It is set before the task starts, so every request built in the loop comes after it.
            SydanoFRVarProxyFactory.KarelProgameName = SydanoFRVarProxy.StatusNames.KarelProgram;
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    if (vm.Updating == true)
                    {
                        string ipAdd = vm.IP;
                        // An address is usable only if it is non-empty with exactly three dots.
                        // One with two dots waits 1777 ms and rechecks without reading anything.
                        if (string.IsNullOrEmpty(ipAdd) == true || ipAdd.Count(c => c == '.') != 3)
                        {
                            System.Threading.Thread.Sleep(1777);
                            continue;

                        }
                        var response = SydanoFRVarProxy.Factory.CreateReadSystemVarRequest(ipAdd, SydanoFRVarProxy.StatusNames.FileName).GetResponse();
                        // A failed read clears the file name rather than keeping the old one.
                        if (response.OperationOk == true)
                        {
                            vm.FNO = (string)response.ParseVarValue;
                        }
                        else
                        {
                            vm.FNO = string.Empty;
                        }
                        // Outputs 18, 19, 21 and 23 feed Running, Paused, Fault and TPEnabled.
                        // Each is true or false on a good read and null on failure, which the
                        // color converter shows as transparent.
                        var running = SydanoFRVarProxy.Factory.CreateReadOperatorPanelOutputRequest(ipAdd, 18).GetResponse();
                        if (running.OperationOk)
                        {
                            vm.Running = running.VarValue == Success;
                        }
                        else
                        {
                            vm.Running = null;
                        }
                        var paused = SydanoFRVarProxy.Factory.CreateReadOperatorPanelOutputRequest(ipAdd, 19).GetResponse();
                        if (paused.OperationOk)
                        {
                            vm.Paused = paused.VarValue == Success;
                        }
                        else
                        {
                            vm.Paused = null;
                        }
                        var fault = SydanoFRVarProxy.Factory.CreateReadOperatorPanelOutputRequest(ipAdd, 21).GetResponse();
                        if (fault.OperationOk)
                        {
                            vm.Fault = fault.VarValue == Success;
                        }
                        else
                        {
                            vm.Fault = null;
                        }
                        var enabled = SydanoFRVarProxy.Factory.CreateReadOperatorPanelOutputRequest(ipAdd, 23).GetResponse();
                        if (enabled.OperationOk)
                        {
                            vm.TPEnabled = enabled.VarValue == Success;
                        }
                        else
                        {
                            vm.TPEnabled = null;
                        }


                        // The key state is a two-bit code: input 8 adds 1, input 9 adds 2, and -8
                        // marks a failed read.
                        int key = -8;

                        var keyYes = SydanoFRVarProxy.Factory.CreateReadOperatorPanelInputRequest(ipAdd, 8).GetResponse();
                        if (keyYes.OperationOk)
                        {
                            key = keyYes.VarValue == Success ? 1 : 0;
                        }
                        else
                        {
                            key = -8;
                        }
                        // If the first read failed, key is -8, and adding 2 gives -6, which still
                        // falls to the empty mode. A failure here forces -8 either way.
                        var keyNo = SydanoFRVarProxy.Factory.CreateReadOperatorPanelInputRequest(ipAdd, 9).GetResponse();
                        if (keyNo.OperationOk)
                        {
                            key += keyNo.VarValue == Success ? 2 : 0;
                        }
                        else
                        {
                            key = -8;
                        }

                        vm.KeyBits = key;

                        // Both inputs on gives 1 + 2 = 3, which is local. Input 8 alone gives 1,
                        // which is remote. Neither gives 0, which is bad communication. Input 9
                        // alone gives 2, which, like failures, yields an empty mode.
                        if (key == 3)
                        {
                            vm.Mode = ConstData.Mode_Local;
                        }
                        else if (key == 1)
                        {
                            vm.Mode = ConstData.Mode_Remote;
                        }
                        else if (key == 0)
                        {
                            vm.Mode = ConstData.Mode_BadCom;
                        }
                        else
                        {
                            vm.Mode = string.Empty;
                        }

                        // A failed alarm read leaves LatestAlarm at its last value.
                        var alarm = SydanoFRVarProxy.Factory.CreateReadAlarmRequest(ipAdd).GetResponse();
                        if (alarm.OperationOk)
                        {
                            vm.LatestAlarm = alarm.VarValue;
                        }

                        var program = SydanoFRVarProxy.Factory.CreateReadSystemVarRequest(ipAdd, SydanoFRVarProxy.StatusNames.ProgramVar).GetResponse();
                        if (program.OperationOk == true)
                        {
                            vm.CurrentProg = (string)program.ParseVarValue;
                        }
                        else
                        {
                            vm.CurrentProg = string.Empty;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        // FNO and KeyBits are not reset, so they keep their last polled values
                        // while updating is off.
                        vm.Running = null;
                        vm.Paused = null;
                        vm.Fault = null;
                        vm.TPEnabled = null;
                        vm.Mode = string.Empty;
                        vm.LatestAlarm = string.Empty;
                        vm.CurrentProg = string.Empty;
                        System.Threading.Thread.Sleep(1777);
                    }
                }
            }, TaskCreationOptions.LongRunning);
        }

        private IServiceProvider ConfigureServices()
        {
            // Both registrations capture this single instance, so the view's DataContext and the
            // object Start polls into are the same.
            var vm = new StatusViewModel();
            ServiceCollection services = new ServiceCollection();

            services.AddSingleton<StatusViewModel>(sp => vm);
            services.AddSingleton<UCStatusView>(sp => new UCStatusView(vm));

            return services.BuildServiceProvider();
        }
    }
}
