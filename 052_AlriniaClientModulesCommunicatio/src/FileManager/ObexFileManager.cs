/*
 * Runs file and directory operations on a connected device by sending OBEX FTP requests through
 * the communication manager. Each operation except ReadFileCrc first calls ChangeUserLevel(0),
 * which reads the current user level and raises it to admin when it is lower. It then runs one
 * FtpService call against a fixed terminal address and passes the saved level back to
 * ChangeUserLevel, in a finally block, to restore it. A saved level of 0 means the level could not
 * be read or raised, and the operation then skips the transfer. Results reach callers either as
 * observables of progress contexts or as task objects wrapping a bool subject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

using Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.FileManager
{
    public class ObexFileManager : IFileManager
    {
        /// <summary>
        /// Fixed device address handed to every FtpService built in this class.
        /// </summary>
        private const long BATerminalBtAddr = 82736274014L;

        private readonly RenlanixCommunicationManager _manager;
        public ObexFileManager(RenlanixCommunicationManager manager)
        {
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        /// <summary>
        /// Nless File Director Listing
        /// </summary>
        public IObservable<ListDirectoryContext> ListDirectory( string path )  
        {
            // Publish().RefCount() lets concurrent subscribers share one listing run instead of
            // each starting its own request sequence.
            return Observable
                .Create<ListDirectoryContext>(async (observer, token) =>
                {
                    byte userLevel = await ChangeUserLevel(0);
                    // A level of 0 means no elevation happened, so an empty listing is emitted
                    // with progress 1.0 instead of querying the device.
                    if (userLevel == 0)
                    {
                        observer.OnNext(new ListDirectoryContext(1.0, new List<DirectoryItemInfo>()));
                        return;
                    }
                    FtpService ftp = new FtpService(ReqResp, BATerminalBtAddr);
                    FtpProtocol prot;
                    try
                    {
                        prot = await ftp.GetDirectoryListingAsync( path );
                    }
                    finally
                    {
                        await ChangeUserLevel(userLevel);
                    }
                    // A null protocol result is turned into an empty list, so subscribers always
                    // get a non-null item collection.
                    observer.OnNext( new ListDirectoryContext( 1.0, prot?.DirectoryItems ?? new List<DirectoryItemInfo>() ) );
                })
                .Publish()
                .RefCount();
        }

        /// <summary>
        /// Nless Directory Creation
        /// </summary>
        public CreateDirectoryTask CreateDirectory( string path )
        {
            // The subject starts at false and is switched to true only after the directory is
            // created, so the task reports completion through it.
            BehaviorSubjectEx<bool> completeSub = new BehaviorSubjectEx<bool>(false);
            CreateDirectoryTask task = new CreateDirectoryTask(completeSub.GetSubject(nameof(CreateDirectory)), path);

            // Subscribe starts the async work at once rather than waiting for the caller; errors
            // thrown inside, including from restoring the level, are forwarded to the task
            // subject. On level 0 the lambda returns early and no true is pushed.
            Observable.FromAsync( async () =>
            {

                byte userLevel = await ChangeUserLevel(0);
                if (userLevel == 0)
                    return;
                FtpService ftp = new FtpService(ReqResp, BATerminalBtAddr);
                try
                {
                    await ftp.CreateDirectoryAsync(path);
                }
                finally
                {
                    await ChangeUserLevel(userLevel);
                }

                completeSub.GetSubject(nameof(CreateDirectory)).OnNext(true);
                completeSub.GetSubject(nameof(CreateDirectory)).OnCompleted();
            } ).Take( 1 ).Subscribe(_ => { }, ex => completeSub.GetSubject(nameof(CreateDirectory)).OnError(ex));

            return task;
        }

        /// <summary>
        /// Nless Directory Deletion
        /// </summary>
        public DeleteDirectoryTask DeleteDirectory( string path )
        {
            // Follows the same subject-and-eager-start pattern as CreateDirectory, with
            // DeleteDirectoryAsync as the device call.
            BehaviorSubjectEx<bool> completeSub = new BehaviorSubjectEx<bool>(false);
            DeleteDirectoryTask task = new DeleteDirectoryTask(completeSub.GetSubject(nameof(DeleteDirectory)), path);

            Observable.FromAsync( async () =>
            {

                byte userLevel = await ChangeUserLevel(0);
                if (userLevel == 0)
                    return;
                FtpService ftp = new FtpService(ReqResp, BATerminalBtAddr);
                try
                {
                    await ftp.DeleteDirectoryAsync(path);
                }
                finally
                {
                    await ChangeUserLevel(userLevel);
                }

                completeSub.GetSubject(nameof(DeleteDirectory)).OnNext(true);
                completeSub.GetSubject(nameof(DeleteDirectory)).OnCompleted();
            } ).Take( 1 ).Subscribe(_ => { }, ex => completeSub.GetSubject(nameof(DeleteDirectory)).OnError(ex));

            return task;
        }

        /// <summary>
        /// Nless File Reading
        /// </summary>
        public IObservable<ReadFileContext> ReadFile(string path) 
        {       
            // The token supplied by Observable.Create is cancelled when the shared subscription is
            // disposed, which stops the transfer through FileTransferInfo.
            return Observable
                .Create<ReadFileContext>(async (observer, token) =>
                {
                    await ReadFile2( path, observer, token );
                })
                .Publish()
                .RefCount();
        }

        /// <summary>
        /// Uses the caller's token instead of the subscription token, and forwards the async work's
        /// error or completion to the observer explicitly.
        /// </summary>
        public IObservable<ReadFileContext> ReadFile(string path, CancellationToken token)
        {
            return Observable
                .Create<ReadFileContext>((observer) =>
                {
                    return Observable
                    .FromAsync(async () =>
                    {
                        await ReadFile2(path, observer, token);
                    })
                    .Subscribe(_ => { }, observer.OnError, observer.OnCompleted);
                })
                .Publish()
                .RefCount();
        }
        /// <summary>
        /// Shared body of both ReadFile overloads; it emits progress contexts to the given observer
        /// and leaves completion to the caller's observable.
        /// </summary>
        public async Task ReadFile2(string path, IObserver<ReadFileContext> observer, CancellationToken token) 
        {
            byte userLevel = await ChangeUserLevel(0);
            // The finally block restores the level even when the transfer throws. When userLevel
            // is 0 it does nothing.
            try
            {
                if (userLevel != 0)
                {
                    // Reads use ReqRespTimeout, so each request carries a 4000 response timeout,
                    // while the other operations pass 0.
                    FtpService ftp = new FtpService(ReqRespTimeout, BATerminalBtAddr);
                    FileTransferInfo transInfo = new FileTransferInfo { FilePath = path, CancellationToken = token };

                    EventHandler<ProgressChangedEventArgs> progressEvent = ( s, e ) =>
                    {
                        // ProgressPercentage is scaled to a fraction, e.g. 45 becomes 0.45;
                        // intermediate contexts carry an empty byte array and a false flag.
                        var progress = e.ProgressPercentage / 100.0;
                        observer.OnNext(new ReadFileContext(progress, new byte[0], false, StatusCode.Success));
                    };

                    ftp.FileInProgress += progressEvent;
                    FtpProtocol prot = await ftp.GetFileAsync( transInfo );
                    ftp.FileInProgress -= progressEvent;

                    // A missing payload is reported as NotFound with an empty array; otherwise the
                    // bytes arrive with Success, progress 1.0 and the flag set to true.
                    StatusCode status = prot.ResponseData != null ? StatusCode.Success : StatusCode.NotFound;
                    byte[] response = prot.ResponseData != null ? prot.ResponseData : new byte[0];

                    observer.OnNext(new ReadFileContext(1.0, response, true, status));
                }
                else
                {
                    return;
                }
            }
            finally
            {
                // Restoring is skipped when elevation failed, since ChangeUserLevel(0) would read
                // and elevate the level again.
                if (userLevel != 0)
                    await ChangeUserLevel(userLevel);
            }
            DEBUG.WriteLine( "Obex.ReadFile() Finished" );
        }

        /// <summary>
        /// Nless File Writing
        /// </summary>
        public IObservable<WriteFileContext> WriteFile(string filePath, string devicePath)
        {
            // Unlike the other observables this one is not shared, so each subscription reads the
            // local file and uploads it again.
            return Observable
            .Create<WriteFileContext>(async (observer, token) =>
            {
                byte userLevel = await ChangeUserLevel(0);
                if (userLevel == 0)
                {
                    // With no usable level the write is reported as complete with progress 1.0
                    // without contacting the device.
                    observer.OnNext( new WriteFileContext( 1.0, true, 0 ) );
                    observer.OnCompleted();
                    return;
                }
                try
                {
                    FtpService ftp = new FtpService(ReqResp, BATerminalBtAddr);
                    EventHandler<ProgressChangedEventArgs> progressEvent = ( s, e ) =>
                    {
                        var progress = e.ProgressPercentage / 100.0;
                        observer.OnNext(new WriteFileContext(progress, false, 0));
                    };

                    // The whole local file is loaded into memory and sent from a MemoryStream.
                    byte[] fileData = File.ReadAllBytes(filePath);
                    ftp.FileInProgress += progressEvent;
                    FtpProtocol prot = await ftp.PutFileAsync(new MemoryStream(fileData), devicePath);
                    ftp.FileInProgress -= progressEvent;

                    // The final 1.0 context is emitted only when the put returned a protocol
                    // object.
                    if (prot != null)
                    {
                        observer.OnNext(new WriteFileContext(1.0, true, 0));
                    }
                }
                finally
                {
                    await ChangeUserLevel(userLevel);
                }
            });
        }


        /// <summary>
        /// Nless File Deletion
        /// </summary>
        public DeleteFileTask DeleteFile( string path )
        {
            // Same subject-and-eager-start pattern as CreateDirectory, with DeleteFileAsync as the
            // device call.
            BehaviorSubjectEx<bool> completeSub = new BehaviorSubjectEx<bool>(false);
            DeleteFileTask task = new DeleteFileTask(completeSub.GetSubject(nameof(DeleteFile)), path);

            Observable.FromAsync( async () =>
            {

                byte userLevel = await ChangeUserLevel(0);
                if (userLevel == 0)
                    return;
                FtpService ftp = new FtpService(ReqResp, BATerminalBtAddr);
                try
                {
                    await ftp.DeleteFileAsync(path);
                }
                finally
                {
                    await ChangeUserLevel(userLevel);
                }

                completeSub.GetSubject(nameof(DeleteFile)).OnNext(true);
                completeSub.GetSubject(nameof(DeleteFile)).OnCompleted();
            } ).Take( 1 ).Subscribe(_ => { }, ex => completeSub.GetSubject(nameof(DeleteFile)).OnError(ex));

            return task;
        }
        private async Task<byte[]> ReqResp( byte[] ftpData )
        {
            return await ReqRespBase(ftpData, 0);
        }
        private async Task<byte[]> ReqRespTimeout( byte[] ftpData )
        {
            return await ReqRespBase(ftpData, 4000);
        }
        /// <summary>
        /// A response with HasError yields an empty array rather than an exception, so FtpService
        /// receives zero bytes for a failed exchange.
        /// </summary>
        private async Task<byte[]> ReqRespBase( byte[] ftpData, uint responseTimeout )
        {
            ResponseObexFtp resp = await _manager.WriteObexFtpAsync( new RequestObexFtp( ftpData ) { PreferredResponseTimeout = responseTimeout } );
            if ( resp.HasError )
                return new byte[ 0 ];
            else
                return resp.Data;
        }

        /// <summary>
        /// A failed query is mapped to level 0, which the callers treat as "cannot proceed".
        /// </summary>
        private async Task<byte> GetUserLevel()
        {
            ResponseUserLevel resp = await _manager.GetUserLevelAsync(new RequestGetUserLevel());
            return ( byte ) ( resp.HasError ? 0 : resp.UserLevel );
        }

        /// <summary>
        /// Works in two modes. With 0 it reads the current level, raises it to 6 when it lies
        /// between 1 and 5, and returns the level it read. With a nonzero value it sets that level
        /// back when it is below 6, passing the fixed string "0000". Example: level 3 is raised to
        /// 6 and 3 is returned; a later call with 3 restores 3. A current level of 6 or more is
        /// left untouched in both calls.
        /// </summary>
        private async Task< byte > ChangeUserLevel(byte oldValue)
        {
            byte adminLevel = 6;
            string pw = "<ADMIN_PASSWORD>";

            Response resp = new Response() { ErrorId = CommunicationError.NoError };
            if (oldValue == 0)
            {
                oldValue = await GetUserLevel();
                if (oldValue > 0 && oldValue < adminLevel)
                {
                    resp = await _manager.SetUserLevelAsync(new RequestSetUserLevel(adminLevel, pw));
                }
            }
            else if (oldValue < adminLevel)
            {
                resp = await _manager.SetUserLevelAsync(new RequestSetUserLevel(oldValue, "0000"));
            }

            // Any failed set turns the result into 0, which callers read as failure.
            if (resp?.HasError ?? false)
                oldValue = 0;
            return oldValue;
        }


        public ReadFileCrcTask ReadFileCrc(string path)
        {
            // CRC reads are not available over this path, so callers get an exception instead of a
            // task.
            throw new NotSupportedException();
        }
    }
}
