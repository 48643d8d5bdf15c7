/*
 * Gets actuator info over a pair of streams in two stages: it unlocks the actuator's PIN through a
 * legacy request/response manager, then hands the same streams to the actuator initializer.
 * Unlocking first asks whether a PIN is needed, then tries a built-in default once, then tries
 * PINs from the caller's callback, within a fixed number of passes. The legacy manager is paused
 * and disposed whether unlocking succeeds, fails or throws, and this happens before initialization
 * starts. A failed unlock yields null instead of info.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using System;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic
{
    using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
    using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
    using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;

    public class ImaticActuatorInfoService : IActuatorInfoService
    {
        /// <summary>
        /// Awaited once per user PIN attempt; a null result ends unlocking with failure.
        /// </summary>
        private readonly Func<Task<string>> _pinCallback;
        /// <summary>
        /// Both flags are only forwarded unchanged to the initializer.
        /// </summary>
        private readonly bool _forceLegacyMode;
        private readonly bool _fullyInitializeActuator;

        public ImaticActuatorInfoService(Func<Task<string>> pinCallback, bool forceLegacyMode = false, bool fullyInitializeActuator = true)
        {
            this._pinCallback = pinCallback;
            this._forceLegacyMode = forceLegacyMode;
            this._fullyInitializeActuator = fullyInitializeActuator;
        }

        public async Task<ActuatorInfo> GetActuatorInfoAsync(Stream inStream, Stream outStream)
        {
            ImaticLegacyCommunicationManager communicationManager =
                ImaticLegacyCommunicationManager.Create(inStream, outStream, receiveOnlyWhileWaitingQuery: true, disposeStreams: true);
            try
            {
                if (!await SetActuatorPinAsync(communicationManager))
                {
                    // The initializer never runs when the PIN could not be set.
                    return null;
                }
            }
            finally
            {
                if (communicationManager != null)
                {
                    await communicationManager.PauseAsync();
                }
                communicationManager?.Dispose();
            }

            // Reached only after a successful unlock, once the legacy manager has been paused and
            // disposed.
            return await ImaticActuatorInitializer.InitializeAsync(inStream, outStream, this._forceLegacyMode, this._fullyInitializeActuator);
        }


        public async Task<bool> SetActuatorPinAsync(ImaticLegacyCommunicationManager communicationManager)
        {
            bool firstTry = true;
            // The post-decrement check passes for retry values 3, 2, 1 and 0, so the loop runs
            // four times.
            int retry = 3;
            try
            {
                //get info
                while (retry-- >= 0)
                {

                    var responseIsPinRequired = await communicationManager.SendAsync(new RequestIsPinRequired() 
                    { 
                        PreferredTimeout = TimeSpan.FromMilliseconds(500) 
                    }) as ResponseIsPinRequired;

                    // A missing reply, or one that is not a ResponseIsPinRequired, does nothing in
                    // this pass except use up one retry.
                    if (responseIsPinRequired != null)
                    {
                        if (responseIsPinRequired?.Required == false)
                        {
                            return true;
                        }

                        // The default is sent only on the first pass that reports a PIN is
                        // required. If it is rejected, the next pass asks again and then prompts
                        // the user.
                        if (firstTry)
                        {
                            firstTry = false;
                            //try first default pin
                            var responseSetDefaultPin = await communicationManager.SendAsync(new RequestSetPin("1964")
                            { 
                                PreferredTimeout = TimeSpan.FromMilliseconds(500) 
                            }) as ResponseSetPin;

                            if (responseSetDefaultPin?.Accepted ?? false)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            //request user pin
                            string userPin = await this._pinCallback();
                            // Returns immediately and does not use the passes that remain.
                            if (userPin == null)
                            {
                                return false;
                            }

                            //try user pin
                            ResponseSetPin responseSetUserPin = await communicationManager.SendAsync(new RequestSetPin(userPin) 
                            { 
                                PreferredTimeout = TimeSpan.FromMilliseconds(500) 
                            }) as ResponseSetPin;
                            // A rejected or missing reply falls through to the next pass, which
                            // queries the PIN requirement again.
                            if (responseSetUserPin?.Accepted ?? false)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation reaches the caller unchanged.
                throw;
            }

            // Reached when all four passes end without an accepted PIN or a not-required reply.
            return false;
        }
    }
}
