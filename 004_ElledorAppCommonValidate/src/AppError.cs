/*
 * Carries one error or warning record: a code, a description with extra description strings, a
 * culture name, a position index and, for failures, the caught exception. The exception
 * constructor fills every field except the index itself, while the other constructors leave the
 * fields they don't set at their defaults.
 */
using System;
using Elledor.App.Common.Validate.Enums;

namespace Elledor.App.Common.Validate {
    public class AppError {
        public AppError() { }

        public AppError(AppErrorCode code) {
            Code = code;
        }

        public AppError(AppErrorCode code, string description) {
            Code = code;
            Description = description;
        }

        public AppError(AppErrorCode code, int indexPosition, string description) {
            Code = code;
            IndexPosition = indexPosition;
            Description = description;
        }

        /// <summary>
        /// Builds the record for a caught exception: the method name becomes the single
        /// DescriptionData entry and the culture is fixed at en-US, while IndexPosition stays 0.
        /// </summary>
        public AppError(string methodName, System.Exception ex) {
            Description = "Critical Error";
            Code = AppErrorCode.CriticalError;
            DescriptionData = new string[] { methodName };
            CriticalException = ex;
            CultureName = "en-US";
        }

        public AppErrorCode Code { get { return _Code; } set { _Code = value; } }
        private AppErrorCode _Code;

        public int IndexPosition { get { return _IndexPosition; } set { _IndexPosition = value; } }
        private int _IndexPosition;

        public string Description { get { return _Description; } set { _Description = value; } }
        private string _Description;

        public string[] DescriptionData { get { return _DescriptionData; } set { _DescriptionData = value; } }
        private string[] _DescriptionData;

        public string CultureName { get { return _CultureName; } set { _CultureName = value; } }
        private string _CultureName;

        public Exception CriticalException { get { return _CriticalException; } set { _CriticalException = value; } }
        private Exception _CriticalException;
    }
}
