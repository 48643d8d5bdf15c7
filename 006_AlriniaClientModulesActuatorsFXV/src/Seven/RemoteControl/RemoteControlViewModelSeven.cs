/*
 * Drives a remote control panel for an actuator whose faceplate may be a SevenFaceplate. The base
 * class receives the same actuator observable and geometries. This class adds four LED icons and
 * the Open, Close and Stop commands, which act on whichever actuator the observable holds when
 * they run. Loading the view initializes a SevenFaceplate and disposing uninitializes it.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Faceplate;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MaterialDesignThemes.Wpf;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Windows.Media;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven.RemoteControl
{
    public class RemoteControlViewModelSeven : RemoteControlViewModelBase
    {

        private readonly BehaviorSubjectEx<IActuator> _actuatorObs;

        public List<LedIconDefinition> LedIcons { get => _ledIcons; set => this.RaiseAndSetIfChanged(ref _ledIcons, value); }
        private List<LedIconDefinition> _ledIcons;

        public RemoteControlViewModelSeven(BehaviorSubjectEx<IActuator> actuatorObs, List<Geometry> geometries) : base(actuatorObs, geometries)
        {
            _actuatorObs = actuatorObs;
            InitializeLedIcons();

            // Switch follows the current actuator and drops the old actuator's streams when it
            // changes. CombineLatest emits only after all three inputs have a value. It enables
            // the commands when the actuator is connected, the faceplate can operate and the user
            // level is above 1; level 1, for example, disables them. Values arrive on the
            // main-thread scheduler, so CanExecute changes reach the UI there.
            var canExecute = Observable.Switch(actuatorObs.GetSubject(".ctor").Select(x => x.IsConnected))
               .CombineLatest(Observable.Switch(actuatorObs.GetSubject(".ctor").Select(x => x.Faceplate.CanOperate))
               , Observable.Switch(actuatorObs.GetSubject(".ctor").Select(x => x.Authorization.CurrentUserLevelObs))
               , (connected, canOperate, authorization) => connected && canOperate && authorization.Level > 1)
               .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);

            // Each command reads Value when it executes, so it targets the current actuator, not
            // the one present at construction.
            OpenCommand = ReactiveCommand.CreateFromTask(() => actuatorObs.GetSubject(".ctor").Value.Faceplate.OpenAsync(), canExecute);
            CloseCommand = ReactiveCommand.CreateFromTask(() => actuatorObs.GetSubject(".ctor").Value.Faceplate.CloseAsync(), canExecute);
            StopCommand = ReactiveCommand.CreateFromTask(() => actuatorObs.GetSubject(".ctor").Value.Faceplate.StopAsync(), canExecute);
        }

        private void InitializeLedIcons()
        {
            // The icons keep a fixed order: expand, up, down, collapse.
            LedIcons = new List<LedIconDefinition>
            {
                new LedIconDefinition() { Geometry = GetPackIconGeometry(PackIconKind.ArrowExpandVertical)},
                new LedIconDefinition() { Geometry = GetPackIconGeometry(PackIconKind.ChevronUp) },
                new LedIconDefinition() { Geometry = GetPackIconGeometry(PackIconKind.ChevronDown) },
                new LedIconDefinition() { Geometry = GetPackIconGeometry(PackIconKind.ArrowCollapseVertical) }
            };
        }

        public class LedIconDefinition
        {
            public Geometry Geometry { get; set; }
        }

        /// <summary>
        /// Takes the path data string of a MaterialDesign PackIcon and parses it into a WPF
        /// Geometry.
        /// </summary>
        private Geometry GetPackIconGeometry(PackIconKind kind)
        {
            var icon = new PackIcon() { Kind = kind };
            return Geometry.Parse(icon.Data);            
        }

        /// <summary>
        /// Allows to call async Init (with await) from UI thread to be able to call Uninit later.
        /// </summary>
        protected override async void OnLoaded()
        {
            base.OnLoaded();
            // Init runs only when the faceplate is a SevenFaceplate; other faceplates are left
            // unchanged.
            if ((_actuatorObs.GetSubject(nameof(OnLoaded)).Value.Faceplate as SevenFaceplate) is { } deviceViewModel)
            {
                await deviceViewModel.Init().ConfigureAwait(true);
            }
        }


        /// <summary>
        /// Allows to call async Uninit (with await) from UI thread.
        /// </summary>
        protected override async void DisposeImpl()
        {
            // Uninit is awaited before base.DisposeImpl runs. Because the method is async void,
            // the caller's Dispose may return before either has finished.
            if ((_actuatorObs.GetSubject(nameof(DisposeImpl)).Value.Faceplate as SevenFaceplate) is { } deviceViewModel)
            {
                await deviceViewModel.Uninit().ConfigureAwait(true);
            }
            base.DisposeImpl();
        }
    }
}
