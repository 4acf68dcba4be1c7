/*
 * Fills an AParamList from each named resource text against a parent object, then checks that the
 * fill reports success with no errors and yields one entry per public field of the parent's type.
 */
using System;
using System.Collections;
using System.Reflection;
using Selsanix.Properties;
using Xunit;

namespace Selsanix.Tests
{
    public class ResourcesTests
    {
        [Theory]
        [InlineData("txt_frame_values", typeof(FrameValues))]
        [InlineData("txt_status", typeof(StatusFields))]
        [InlineData("txt_image_properties", null)]
        public void DefinitionText_FillsEveryFieldWithoutErrors(string aRscName, Type aParentType)
        {
            // The image properties parent is the dialog's private ImageInfo class.
            Type type = aParentType ?? typeof(DlgImageProperties).GetNestedType("ImageInfo", BindingFlags.NonPublic);
            // The true flag lets Activator use a non-public constructor, since the nested
            // ImageInfo type is private.
            object parent = Activator.CreateInstance(type, true);
            AParamList prms = new AParamList(true, parent);
            ArrayList errors = new ArrayList();

            Assert.True(prms.FillFromResource(aRscName, ref errors));
            Assert.Empty(errors);
            Assert.Equal(type.GetFields().Length, prms.Count);
        }
    }
}
