/*
 * Extends the response with a dictionary of image data entries keyed by integer; the copy
 * constructor copies only the base result, errors and warnings, and Data stays a fresh empty
 * dictionary.
 */
using Elledor.App.Common.Validate;
using System.Collections.Generic;

namespace Elledor.App.Common.Validate {
    public class ImageArraysDataResponse
            : AppResponse {

        public ImageArraysDataResponse() { }

        public ImageArraysDataResponse(Dictionary<int, ImageMSData> data) {
            Data = data;
        }

        public ImageArraysDataResponse(AppResponse response)
            : base(response) {

        }

        public Dictionary<int, ImageMSData> Data {
            get { return _Data; }
            set { _Data = value; }
        }
        private Dictionary<int, ImageMSData> _Data = new Dictionary<int, ImageMSData>();
    }
}
