/*
 * Holds the state shared by the FTP layer states, which pass the same instance from one state to
 * the next. It keeps the OBEX connection id, the packet length limits, the directory walk (target,
 * current and next level) and the previous command. The three directory setters log each new
 * value.
 */
#region Using Directives

using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    public class FtpLayerContext
    {
        private string _targetDirectory;
        private string _currentDirectory;
        private string _nextLevel;

        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(FtpLayerContext));

        /// <summary>
        /// Taken from the ConnectionId header of the CONNECT response; 0 after Reset.
        /// </summary>
        public uint ConnectionId
        {
            get;
            set;
        }

        public string TargetDirectory
        {
            get
            {
                return this._targetDirectory;
            }

            set
            {
                this._logger.LogDebug("New target directory: " + value + " ");
                this._targetDirectory = value;
            }
        }

        public string CurrentDirectory 
        {
            get
            {
                return this._currentDirectory;
            }

            set
            {
                this._logger.LogDebug("New current directory: " + value + " ");
                this._currentDirectory = value;
            }
        }

        public string NextLevel
        {
            get
            {
                return this._nextLevel;
            }

            set
            {
                this._logger.LogDebug("Next directory: " + value + " ");
                this._nextLevel = value;
            }
        }

        /// <summary>
        /// Negotiated limit: the smaller of ApplicationMaxPacketLength and the peer's value from
        /// the CONNECT response.
        /// </summary>
        public int MaxPacketLength
        {
            get;
            set;
        }

        public int ApplicationMaxPacketLength 
        {
            get;
            set;
        }

        public ProtocolMessage PreviousCommand
        {
            get;
            set;
        }

        public FtpLayerContext ()
        {
        }

        /// <summary>
        /// Reset sets the strings to empty rather than leaving them null as after construction, so
        /// StartsWith, Length and string comparisons on them do not throw.
        /// </summary>
        public void Reset()
        {
            this.ConnectionId = 0;
            this.TargetDirectory = string.Empty;
            this.CurrentDirectory = string.Empty;
            this.NextLevel = string.Empty;
            this.MaxPacketLength = 0;
            this.ApplicationMaxPacketLength = 0;
            this.PreviousCommand = null;
        }
    }
}
