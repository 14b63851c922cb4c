/*
 * Plain data holder for one HTTP exchange: the response body, an exception message and the status
 * code, each exposed as a get/set property over a private field.
 */
namespace PrinoVio.APISdk
{
    public class ResponseResult
    {
        private string _responseData;
        private string _exceptionMsg;
        private System.Net.HttpStatusCode _currHttpStatuCode;

        public string ResponseData
        {
            get
            {
                return _responseData;
            }
            set
            {
                _responseData = value;
            }
        }
        public string ExceptionMsg
        {
            get
            {
                return _exceptionMsg;
            }
            set
            {
                _exceptionMsg = value;
            }
        }

        /// <summary>
        /// Until a caller sets it, this holds the enum's default value of 0.
        /// </summary>
        public System.Net.HttpStatusCode CurrHttpStatuCode
        {
            get
            {
                return _currHttpStatuCode;
            }
            set
            {
                _currHttpStatuCode = value;
            }
        }
    }
}
