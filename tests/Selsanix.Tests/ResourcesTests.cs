using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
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
            object parent = Activator.CreateInstance(type, true);
            AParamList prms = new AParamList(true, parent);
            ArrayList errors = new ArrayList();

            Assert.True(prms.FillFromResource(aRscName, ref errors));
            Assert.Empty(errors);
            Assert.Equal(type.GetFields().Length, prms.Count);
        }

        [Fact]
        public void Resources_LoadStringBitmapAndIcon()
        {
            Assert.False(string.IsNullOrEmpty(Resources.str_checklog));
            Assert.DoesNotContain("{", Resources.str_checklog);
            // Not disposed: the resource set caches these objects for the rest of the program.
            Assert.Equal(new Size(16, 16), Resources.img_new.Size);
            Assert.Equal(new Size(32, 32), Resources.icon_main.Size);
        }

        [Fact]
        public void FormResources_LoadUnderFormNames()
        {
            object categories = new ComponentResourceManager(typeof(PWStatus)).GetObject("grid.Categories");
            Assert.Empty(Assert.IsType<ArrayList>(categories));
            Assert.IsType<ArrayList>(new ComponentResourceManager(typeof(DlgImageProperties)).GetObject("grid.Categories"));
            Assert.IsAssignableFrom<Image>(new ComponentResourceManager(typeof(PWResults)).GetObject("tsbPage2D.Image"));
        }
    }
}
