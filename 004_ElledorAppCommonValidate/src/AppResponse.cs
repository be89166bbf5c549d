/*
 * Reports an operation's outcome as a success flag plus lists of error and warning records. The
 * array properties hand out and take copies of the lists, while the collection properties expose
 * the live lists; AddResponse merges another response's records into this one.
 */
using System.Collections.Generic;

namespace Elledor.App.Common.Validate {
    public class AppResponse {
        public AppResponse()
            : this(false) {
        }
        public AppResponse(bool response) {
            Result = response;
        }
        public AppResponse(bool response, AppError[] errors) {
            Result = response;
            Errors = errors;
        }
        /// <summary>
        /// The lists end up separate from the source's, because the getters return arrays and the
        /// setters copy into this object's lists, but the AppError objects themselves are shared.
        /// </summary>
        public AppResponse(AppResponse response) {
            Result = response.Result;
            Errors = response.Errors;
            Warnings = response.Warnings;
        }

        public bool Result { get { return _Result; } set { _Result = value; } }
        private bool _Result;

        public AppError[] Errors {
            get { return _Errors.ToArray(); }
            // A null array throws in the foreach, so the two-argument constructor also throws when
            // given null errors.
            set { _Errors.Clear(); foreach (AppError temp in value) { _Errors.Add(temp); } }
        }
        private List<AppError> _Errors = new List<AppError>();

        public AppError[] Warnings {
            get { return _Warnings.ToArray(); }
            set { _Warnings.Clear(); foreach (AppError temp in value) { _Warnings.Add(temp); } }
        }
        private List<AppError> _Warnings = new List<AppError>();

        /// <summary>
        /// Items added through these lists change the response directly, and Result is not updated
        /// by them.
        /// </summary>
        public IList<AppError> ErrorCollection { get { return _Errors; } }
        public IList<AppError> WarningCollection { get { return _Warnings; } }

        /// <summary>
        /// Each merged record is a new AppError, but its DescriptionData array and exception are
        /// shared with the source record.
        /// </summary>
        public void AddResponse(AppResponse response) {
            if (response.ErrorCollection.Count > 0) {
                foreach (AppError responseError in response.ErrorCollection) {
                    AppError loop = new AppError(responseError.Code, responseError.IndexPosition, responseError.Description);
                    loop.CriticalException = responseError.CriticalException;
                    loop.CultureName = responseError.CultureName;
                    loop.DescriptionData = responseError.DescriptionData;
                    _Errors.Add(loop);
                }
            }

            if (response.WarningCollection.Count > 0) {
                foreach (AppError responseError in response.WarningCollection) {
                    AppError loop = new AppError(responseError.Code, responseError.IndexPosition, responseError.Description);
                    loop.CriticalException = responseError.CriticalException;
                    loop.CultureName = responseError.CultureName;
                    loop.DescriptionData = responseError.DescriptionData;
                    _Warnings.Add(loop);
                }
            }

            // Result is only cleared here, never set: it turns false when this response holds any
            // error after the merge, earlier ones included, and warnings never affect it. A true
            // response merging one that has only a warning stays true.
            if (_Errors.Count > 0) {
                Result = false;
            }
        }

    }
}
