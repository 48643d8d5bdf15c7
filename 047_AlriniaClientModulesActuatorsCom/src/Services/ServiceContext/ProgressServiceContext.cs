/*
 * Service result that adds a progress value and a completion flag to ServiceContext's error flag,
 * cancel flag, error id and result.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext
{
    public abstract class ProgressServiceContext: ServiceContext
    {
        #region Properties

        public double Progress { get; }

        public bool IsCompleted { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// IsCompleted stays false with this constructor.
        /// </summary>
        protected ProgressServiceContext(bool error, bool cancelled, CommunicationError errorId, byte result, double progress) :
            base(error, cancelled, errorId, result)
        {
            Progress = progress;
        }

        /// <summary>
        /// Takes the same data in a different parameter order and also sets IsCompleted.
        /// </summary>
        protected ProgressServiceContext(double progress, bool error, CommunicationError errorId, byte result, bool cancelled, bool isCompleted) :
            base(error, cancelled, errorId, result)
        {
            Progress = progress;
            IsCompleted = isCompleted;
        }
        #endregion
    }
}
