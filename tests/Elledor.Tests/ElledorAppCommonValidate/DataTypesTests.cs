using System;
using System.Collections.Generic;
using System.Linq;
using Elledor.App.Common.Validate;
using Elledor.App.Common.Validate.Enums;
using Elledor.App.Common.Validate.Interfaces;
using Elledor.App.Common.Validate.Strings;
using Xunit;

namespace Elledor.Tests.ElledorAppCommonValidate
{
    public class DataTypesTests
    {
        [Fact]
        public void ServicesRoundTripAsTextLines()
        {
            var services = new List<IWcfService>
            {
                new CWcfService("Main", "http://localhost:8080/main", true),
                new CWcfService("Empty", null, true),
                new CWcfService("Backup", "http://localhost:8081/backup", false)
            };
            List<string> lines = CWcfService.ToString(services);
            Assert.Equal(new[] { "Main\thttp://localhost:8080/main\tTrue", "Backup\thttp://localhost:8081/backup\tFalse" }, lines);

            List<IWcfService> back = CWcfService.FromString(lines);
            Assert.Equal("Main", back[0].ServiceName);
            Assert.True(back[0].Selected);
            Assert.Equal("http://localhost:8081/backup", back[1].ServiceEndpoint);
            Assert.False(new CWcfService("Odd\turl\tmaybe").Selected);
        }

        [Fact]
        public void ImageSettingsAsAString()
        {
            var setting = new ImageSettingValue("Badge", 320, 240, ImageCropSettings.MaintainSize, false, 150);
            Assert.Equal(100, setting.JPegImageQuality);
            string text = setting.ToSettingString();
            Assert.Equal("Badge\t320\t240\tMaintainSize\tFalse\t100", text);

            ImageSettingValue parsed;
            Assert.True(ImageSettingValue.TryParse(text, out parsed));
            Assert.Equal(240, parsed.ImageHeight);
            Assert.False(ImageSettingValue.TryParse("Badge\t320\t240\tMaintainSize\tFalse\t150", out parsed));
            Assert.Null(parsed);
            Assert.False(ImageSettingValue.TryParse("Badge\t320", out parsed));
        }

        [Fact]
        public void PrintConfigurationCopiesAndCompares()
        {
            Assert.Equal("Fargo Encoding Company", Printing.ConfigName(Printing.OutputType_FargoSmartCardEncoder, Printing.Content_Teams, "x"));
            Assert.Equal(Printing.Projects.SmartCardEncoder.Evacuee.Description, Printing.ConfigName(Printing.OutputType_SmartCardEncoder, Printing.Content_Evacuees, null));
            Assert.Equal("IDCentre-Equipment-X", Printing.ConfigName(Printing.OutputType_IDCentre, Printing.Content_Equipment, "X"));

            var output = new CPrintOutput(Printing.OutputType_IDDesigner, Printing.Content_People, Printing.Projects.IDDesigner.People.Project_PASV)
            {
                Printer = "P1",
                Copies = 2
            };
            Assert.Equal("People", output.Name);
            var fields = new CPrintOutputFields(output) { Fields = new[] { "Name" } };
            Assert.Equal("P1", fields.Printer);
            var fieldsCopy = new CPrintOutputFields((IPrintOutputFields)fields);
            fields.Fields[0] = "Changed";
            Assert.Equal("Name", fieldsCopy.Fields[0]);

            var definition = new CProjectDefinition(output);
            Assert.True(output.Equals(definition));
            Assert.True(definition.CompareTo(new CProjectDefinition("IDDesigner", "Zebra", "PASV")) < 0);

            var local = new CProjectDestination(Printing.Destination_Local, output.Output, output.Content, output.Project);
            var server = new CProjectDestination(Printing.Destination_Server, output.Output, output.Content, output.Project);
            Assert.False(local.Equals((IProjectDestination)server));
            Assert.True(local.Equals((IProjectDefinition)server));
            var target = new CProjectDestination();
            local.Copy((IProjectDestination)target);
            Assert.True(local.Equals((IProjectDestination)target));
            var fromDestination = new CPrintOutput((IProjectDefinition)server);
            Assert.Equal("People", fromDestination.Name);
            Assert.Equal("", fromDestination.Printer);
        }

        [Fact]
        public void PrintDataClonesDeeply()
        {
            var data = new CPrintData(
                new Dictionary<string, CTextData> { { "Name", new CTextData("Jane") } },
                new Dictionary<string, CByteData> { { "Photo", new CByteData("image", "jpg", new byte[] { 1, 2, 3 }) } });
            Assert.Equal(2, data.Count);

            CPrintData clone = data.CloneMe();
            clone.ByteData["Photo"].Data[0] = 9;
            clone.TextData["Name"].Data = "John";
            Assert.Equal(1, data.ByteData["Photo"].Data[0]);
            Assert.Equal("Jane", data.TextData["Name"].Data);

            data.Clear();
            Assert.Equal(0, data.Count);
            Assert.Equal(2, clone.Count);
            Assert.Equal(0, new CPrintData().Count);
        }

        [Fact]
        public void ResponsesMergeErrorsAndWarnings()
        {
            var response = new AppResponse(true);
            var other = new AppResponse(true);
            other.WarningCollection.Add(new AppError(AppErrorCode.Required, "warn"));
            response.AddResponse(other);
            Assert.True(response.Result);
            Assert.Single(response.Warnings);

            var failed = new AppResponse(false, new[] { new AppError("Save", new InvalidOperationException("disk")) });
            response.AddResponse(failed);
            Assert.False(response.Result);
            AppError error = response.Errors.Single();
            Assert.Equal(AppErrorCode.CriticalError, error.Code);
            Assert.Equal("Critical Error", error.Description);
            Assert.Equal(new[] { "Save" }, error.DescriptionData);
            Assert.Equal("disk", error.CriticalException.Message);
            Assert.NotSame(failed.Errors[0], error);
        }
    }
}
