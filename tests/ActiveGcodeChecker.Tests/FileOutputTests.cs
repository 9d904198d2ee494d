/*
 * Checks two parts of FileOutput. One part maps machine type ids to one-letter symbols. The other
 * turns a small output form into XML with XmlSerializer and reads it back. The XML test builds the
 * object graph, serializes it, and then walks the parsed tree by element and attribute name.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace ActiveGcodeChecker.Tests
{
    public class FileOutputTests
    {
        [Theory]
        [InlineData(FileOutput.TURNING, "T")]
        [InlineData(FileOutput.MACHINING, "M")]
        [InlineData(2, "M")]
        public void MachineTypeIdBecomesSymbol(int machineType, string symbol)
        {
            // The third case expects a raw id of 2 to give "M", the same symbol as the MACHINING
            // case.
            Assert.Equal(symbol, FileOutput.ConvertMachineTypeIdToSymbol(machineType));
        }

        [Fact]
        public void SerializedFileHasTheFormatsNames()
        {
            // Each list holds one entry, because XElement.Element returns the first match and one
            // entry keeps each lookup unambiguous.
            var form = new FileOutput.XmlActiveGcodeChecker
            {
                TotalMachineSpec = new FileOutput.TotalMachineSpec
                {
                    ControlSpec = new FileOutput.ControlSpec { ModelName = new FileOutput.ModelName { Model = "Model A", ModelIdStr = "MA" } },
                    PathMachineSpecs = new List<FileOutput.PathMachineSpec> { new FileOutput.PathMachineSpec { Number = 1 } }
                },
                AxisConf = new FileOutput.AxisConfiguration
                {
                    PathForAxisConfs = new List<FileOutput.PathForAxisConf>
                    {
                        new FileOutput.PathForAxisConf
                        {
                            Number = 1,
                            AxesForAxisConfs = new List<FileOutput.AxesForAxisConf> { new FileOutput.AxesForAxisConf { RelNumber = 2 } }
                        }
                    }
                },
                AvailableGcodes = new FileOutput.AvailableGcode
                {
                    PathForAGs = new List<FileOutput.PathAvaGcode>
                    {
                        new FileOutput.PathAvaGcode
                        {
                            Number = 2,
                            Gcodes = new List<FileOutput.Gcode>
                            {
                                new FileOutput.Gcode { Number = 5.1, MotionTypeInf = new FileOutput.MotionTypeInf { Comment = "Smooth interpolation", MotionType = 2 } }
                            }
                        }
                    }
                }
            };

            // Serializes into memory, so no file is written.
            var writer = new StringWriter();
            new XmlSerializer(form.GetType()).Serialize(writer, form);
            // The XML is parsed back so that names can be checked instead of matching raw text.
            XElement root = XElement.Parse(writer.ToString());

            Assert.Equal("activeGcodeChecker", root.Name.LocalName);
            // A plain-string name in Element matches only elements with no namespace, so this also
            // requires the children to be written unqualified.
            XElement spec = root.Element("machineSpecification");
            // The path number must come out as an attribute, not a child element.
            Assert.Equal("1", spec.Element("path").Attribute("number").Value);
            XElement model = spec.Element("controller").Element("model");
            Assert.Equal("Model A", model.Value);
            Assert.Equal("MA", model.Attribute("idStr").Value);
            Assert.Equal("2", root.Element("axisConfiguration").Element("path").Element("axis").Attribute("relativeNumber").Value);
            XElement gcode = root.Element("availableGcode").Element("path").Element("gcode");
            // The double 5.1 must come out as the element text "5.1".
            Assert.Equal("5.1", gcode.Element("number").Value);
            // The comment string becomes the motionType element's text, and MotionType becomes its
            // id attribute.
            Assert.Equal("Smooth interpolation", gcode.Element("motionType").Value);
            Assert.Equal("2", gcode.Element("motionType").Attribute("id").Value);
        }
    }
}
