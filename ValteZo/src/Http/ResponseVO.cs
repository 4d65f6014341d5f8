/*
 * Response wrapper: status code, message, typed data and a free tag.
 */
using System;

namespace ValteZo.Http
{
    public class ResponseVO<T>
    {
        public int code { get; set; }

        public String message { get; set; }

        public T data { get; set; }

        public Object tag { get; set; }

        /// <summary>
        /// Success means code 0, and any other code is a failure.
        /// </summary>
        public bool isSuccess()
        {
            if (code == 0)
            {
                return true;
            }
            return false;
        }
    }
}
