/*
 * Handlers for file-system responses from the protocol layer: each one receives a typed response
 * object through Handle and writes a debug log line. Only the change-directory handler does more,
 * passing the response on to an injected asynchronous task operation so a waiting caller can
 * continue; the others keep no state beyond their logger.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Handler
{
    using Logging;

    /// <summary>
    /// Completes a change-directory request: it logs, then hands the response to the operation
    /// given at construction.
    /// </summary>
    internal class AppResponseChangeDirectoryCommandHandler : IResponseHandler<AppResponseChangeDirectory>
    {
        /// <summary>
        /// May be null; Handle then only logs.
        /// </summary>
        private readonly IAsyncTaskOperation _asyncTaskOperation;

        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(AppResponseChangeDirectoryCommandHandler));

        public AppResponseChangeDirectoryCommandHandler(IAsyncTaskOperation asyncTaskOperation)
        {
            _asyncTaskOperation = asyncTaskOperation;
        }

        public void Handle(AppResponseChangeDirectory response)
        {
            _logger.LogDebug("Change Directory Completed");
            // The null-conditional call skips forwarding when no operation was supplied, instead
            // of throwing.
            _asyncTaskOperation?.Invoke(response);
        }
    }

    /// <summary>
    /// Log-only handler; the debug line includes the created path taken from the response.
    /// </summary>
    internal class AppResponseCreateDirectoryCommandHandler : IResponseHandler<AppResponseCreateDirectory>
    {
        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(ResponseReadFileCommandHandler));

        public AppResponseCreateDirectoryCommandHandler()
        {
        }

        public void Handle(AppResponseCreateDirectory response)
        {
            _logger.LogDebug("Create Directory Completed " + response.Path);
        }
    }

    /// <summary>
    /// Log-only handler that records the removed directory path.
    /// </summary>
    internal class AppResponseDeleteDirectoryCommandHandler : IResponseHandler<AppResponseDeleteDirectory>
    {
        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(AppResponseDeleteDirectoryCommandHandler));

        public AppResponseDeleteDirectoryCommandHandler()
        {
        }

        public void Handle(AppResponseDeleteDirectory response)
        {
            _logger.LogDebug("Delete Directory Completed " + response.Path);
        }
    }

    /// <summary>
    /// Log-only handler; nothing is returned or forwarded, and the file path only reaches the debug
    /// log.
    /// </summary>
    internal class AppResponseDeleteFileCommandHandler : IResponseHandler<AppResponseDeleteFile>
    {
        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(ResponseReadFileCommandHandler));

        public AppResponseDeleteFileCommandHandler()
        {
        }

        public void Handle(AppResponseDeleteFile response)
        {
            _logger.LogDebug("Delete File Completed " + response.Path);
        }
    }

    /// <summary>
    /// Log-only handler; the listing contents in the response are not read, and only completion is
    /// logged.
    /// </summary>
    internal class AppResponseGetFolderListiningCommandHandler : IResponseHandler<AppResponseGetFolderListining>
    {
        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(AppResponseGetFolderListiningCommandHandler));

        public AppResponseGetFolderListiningCommandHandler()
        {
        }

        public void Handle(AppResponseGetFolderListining response)
        {
            _logger.LogDebug("GetFolderListing Completed");
        }
    }

    /// <summary>
    /// Log-only handler that records the written file path.
    /// </summary>
    internal class AppResponseWriteFileCommandHandler : IResponseHandler<AppResponseWriteFile>
    {
        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(ResponseReadFileCommandHandler));

        public AppResponseWriteFileCommandHandler()
        {
        }

        public void Handle(AppResponseWriteFile response)
        {
            _logger.LogDebug("Write File Completed " + response.Path);
        }
    }
}
