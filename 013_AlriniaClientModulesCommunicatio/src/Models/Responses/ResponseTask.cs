/*
 * Extends Response with progress reporting, completion signalling and cancellation for work that
 * runs in the background. The parameterless constructor creates its own progress and completion
 * streams and token source; the other constructor takes them from the caller. _Execute runs the
 * work on the thread pool, records an exception as ERROR_IN_AIO_SERVICE with its message, then
 * calls _Finish, which pushes progress 1 and true and completes both streams. During the work,
 * _InitProgress followed by _SetProgress turns item counts into fractional progress published in
 * whole steps.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Reactive.Subjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Task.
    /// 
    public class ResponseTask : Response, IResponseTask
    {
        /// 
        /// Description
        /// 
        public string Description { get; set; }
        
        /// 
        /// TokenSource
        /// 
        public CancellationTokenSource TokenSource { get; private set; }
        
        /// 
        /// Progress
        /// 
        public IObservable<double> Progress { get; private set; }
        
        /// 
        /// ProgressValue
        /// 
        public double ProgressValue { get; private set; }
        
        /// 
        /// Completed
        /// 
        public IObservable<bool> Completed { get; private set; }
        
        /// 
        /// IsCompleted
        /// 
        public bool IsCompleted { get; private set; }
        
        /// 
        /// CanBeCanceled
        /// 
        public bool CanBeCanceled => TokenSource?.Token.CanBeCanceled == true;
        
        /// 
        /// CancellationToken
        /// 
        public CancellationToken CancellationToken { get; set; } = CancellationToken.None;
        
        /// 
        /// _progressMax
        /// 
        private int _progressMax = 100;
        /// <summary>
        /// Step size in percent, kept within 1 to 100 by _InitProgress; _progress below counts
        /// published steps, not percent.
        /// </summary>
        private int _progressPercentStep = 1;
        private int _progress = 0;

        /// 
        /// Constructor
        /// 
        public ResponseTask()
        {
            Init();
        }

        /// 
        /// Constructor
        /// 
        /// 
        /// 
        /// 
        public ResponseTask(IObservable<double> progress, IObservable<bool> completed, CancellationTokenSource tokenSrc)
        {
            // Nothing is created here; SetProgress and _Finish cast Progress and Completed to
            // ISubject, and a null TokenSource makes Cancel do nothing and CanBeCanceled false.
            Progress = progress;
            Completed = completed;
            TokenSource = tokenSrc;
        }

        /// 
        /// Init
        /// 
        private void Init()
        {
            Progress = new BehaviorSubjectEx<double>(0).GetSubject();
            Completed = new BehaviorSubjectEx<bool>(false).GetSubject();
            TokenSource = new CancellationTokenSource();
        }

        /// 
        /// Cancel
        /// 
        public void Cancel()
        {
            TokenSource?.Cancel();
        }

        /// 
        /// IsCanceled
        /// 
        /// 
        public bool IsCanceled(bool setError = false)
        {
            // Either source of cancellation counts: Cancel on this task's own TokenSource or the
            // externally assigned CancellationToken. Setting ErrorId makes HasError true.
            if (TokenSource != null && TokenSource.IsCancellationRequested ||
                CancellationToken.IsCancellationRequested)
            {
                ErrorId = Utils.Common.Logic.Communication.CommunicationError.TASK_IS_CANCELLED_BEFORE_COMPLETION;
                return true;
            }
            return false;
        }

        /// 
        /// InitProgress
        /// 
        /// 
        /// 
        public void _InitProgress(int max, int percentStep)
        {
            // The step is clamped to 1..100 percent, but max is taken as given; a non-positive max
            // is handled in _SetProgress. Publishing 0 also resets ProgressValue.
            if (percentStep < 1) percentStep = 1;
            if (percentStep > 100) percentStep = 100;
            _progress = 0;
            _progressMax = max;
            _progressPercentStep = percentStep;
            SetProgress(0);
        }

        /// 
        /// _SetProgress
        /// 
        /// 
        public void _SetProgress(int cnt)
        {
            if (cnt < 0) cnt = 0;
            // A non-positive max is replaced by the first positive count, so that call reports 100 percent.
            if (_progressMax <= 0)
            {
                if (cnt == 0) return;
                _progressMax = cnt;
            }
            // Clamping caps progress at 100/step steps, which is published as 1.0.
            if (cnt > _progressMax) cnt = _progressMax;
            // Integer division floors to whole steps. Example: max 200, step 5, cnt 50 gives
            // 50*100/5 = 1000, then 1000/200 = 5 steps, published as 5*5/100 = 0.25; cnt 57 gives
            // 1140/200 = 5 again, so nothing new is sent.
            var progress = (cnt * 100 / _progressPercentStep) / _progressMax;
            // Only increases are published, so a smaller count after a larger one is ignored until
            // _InitProgress resets _progress.
            if (progress > _progress)
            {
                _progress = progress;
                SetProgress((double)(_progress * _progressPercentStep) / 100);
            }
        }

        /// 
        /// Call this to initiate the task sequence
        /// 
        public async void _Execute(Func<Task> func)
        {
            // The caller resumes at this await, so the end of the work is seen through Completed
            // or IsCompleted, not through this method.
            await Task.Run(async () =>
            {
                try
                {
                    await func();
                }
                catch (Exception exp)
                {
                    // Any ErrorId set earlier, such as the cancellation code from IsCanceled, is
                    // replaced when the work throws.
                    ErrorId = Utils.Common.Logic.Communication.CommunicationError.ERROR_IN_AIO_SERVICE;
                    ErrorMessage = exp.Message;
                }
                finally
                {
                    // Runs after success and failure alike, so subscribers always get the final
                    // signals.
                    _Finish();
                }
            });
        }

        /// 
        /// _Finish
        /// 
        public void _Finish()
        {
            // Set before the notifications, so a Completed subscriber reading IsCompleted sees
            // true; the null checks cover streams the caller did not supply.
            IsCompleted = true;
            if (Progress != null)
            {
                ((ISubject<double>)Progress).OnNext(1);
                ((ISubject<double>)Progress).OnCompleted();
            }
            if (Completed != null)
            {
                ((ISubject<bool>)Completed).OnNext(true);
                ((ISubject<bool>)Completed).OnCompleted();
            }
        }

        private void SetProgress(double value)
        {
            // The value is stored even when Progress is null; the null-conditional then only skips
            // the push.
            ProgressValue = value;
            ((ISubject<double>)Progress)?.OnNext(value);
        }

    }

    /// 
    /// ResponseTaskReadDataObjects
    /// 
    public class ResponseTaskReadDataObjects : ResponseTask
    {
        /// 
        /// DataObjects
        /// 
        public List<ResponseReadDataObject> DataObjects { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseTaskReadDataObjects()
        {
        }
    }


    /// 
    /// ResponseTaskWriteDataObjects
    /// 
    public class ResponseTaskWriteDataObjects : ResponseTask
    {
        /// 
        /// DataObjects
        /// 
        public List<ResponseReadDataObject> DataObjects { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseTaskWriteDataObjects()
        {
        }
    }

}
