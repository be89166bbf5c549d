namespace Elledor.App.Common.Validate.OAuth2
{
    /// <summary>
    /// The outcome of a check together with its result; tests as true when the check succeeded.
    /// </summary>
    public class ResultInfo<T>
    {
        private readonly bool _Success;

        public ResultInfo(bool success, T result)
        {
            _Success = success;
            Result = result;
        }

        public T Result { get; private set; }

        public static implicit operator bool(ResultInfo<T> resultInfo)
        {
            return resultInfo._Success;
        }
    }
}
