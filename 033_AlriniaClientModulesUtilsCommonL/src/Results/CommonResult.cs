namespace Alrinia.Client.Modules.Utils.Common.Logic.Results
{
    /// <summary>
    /// Outcome of an operation: whether it succeeded and, if not, why.
    /// </summary>
    public class CommonResult
    {
        public CommonResult(bool isSuccess, string errorMessage = "")
        {
            IsSuccess = isSuccess;
            ErrorMessage = errorMessage ?? string.Empty;
        }

        public bool IsSuccess { get; }

        public string ErrorMessage { get; }
    }
}
