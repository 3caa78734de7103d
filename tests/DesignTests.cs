/*
 * Drives the chart's design-time support through the framework's designer classes and checks what
 * comes back. Sited builds a new DesignSurface and host on each call, so no two tests share a
 * designer or a site. Designer and Verb then pick a designer class and one of its verbs by text.
 * The editor tests send UITypeEditor.EditValue through EditorHost, whose ShowDialog opens the
 * modal dialog and clicks its buttons from the Shown event, so the modal loop ends without a user.
 * Other tests check the sample drawing outside a designer and the InstanceDescriptor the
 * SeriesList converter produces.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Drarevex.WindowsForm4;
using Xunit;

namespace Drarevex.Tests
{
    /// <summary>
    /// Design time. The framework's DesignSurface plays the form designer: it sites the control
    /// (DesignMode true) and creates the designer its [Designer] attribute names. EditorHost plays
    /// the property browser that hands an editor its context and IWindowsFormsEditorService.
    /// </summary>
    public class DesignTests
    {
        /// <summary>
        /// Calls Install.Ensure before any control is made, then creates the chart through the
        /// host, which sites it on the surface's root UserControl.
        /// </summary>
        static hElvoLio Sited()
        {
            Install.Ensure();
            DesignSurface surface = new DesignSurface(typeof(UserControl));
            IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            return (hElvoLio)host.CreateComponent(typeof(hElvoLio));
        }

        /// <summary>The designer the host made for the control, or the named other one initialized on it.</summary>
        static IDesigner Designer(hElvoLio chart, string name)
        {
            // Reaches the host through the chart's site, so this works only on a chart from Sited;
            // an unsited chart has a null Site.
            IDesigner designer = ((IDesignerHost)chart.Site.GetService(typeof(IDesignerHost))).GetDesigner(chart);
            if (designer.GetType().Name != name)
            {
                // Looks up any other requested designer by its full name in the chart's assembly.
                // It is built with nonPublic true, which allows a non-public parameterless
                // constructor, and Initialize then binds it to the chart.
                designer = (IDesigner)Activator.CreateInstance(typeof(hElvoLio).Assembly.GetType("Drarevex.WindowsForm4." + name), true);
                designer.Initialize(chart);
            }
            return designer;
        }

        static DesignerVerb Verb(IDesigner designer, string text)
        {
            // Matches the verb text exactly, mnemonic ampersand included, and yields null when no
            // verb has that text.
            return designer.Verbs.Cast<DesignerVerb>().FirstOrDefault(v => v.Text == text);
        }

        /// <summary>A palette colour as the preview shows it: alpha 55, front face over back face, on the grey plot.</summary>
        static Color Faint(Color c)
        {
            // Two layers of alpha 55 give the combined cover: 55/255 ≈ 0.216, 1 − 0.216 = 0.784,
            // squared ≈ 0.615, so a ≈ 0.385.
            double a = 1 - Math.Pow(1 - 55 / 255.0, 2);
            // Blends each channel toward the plot grey 230 and truncates: for a channel of 0, 230
            // + 0.385 × (0 − 230) ≈ 141.5 becomes 141.
            return Color.FromArgb((int)(230 + a * (c.R - 230)), (int)(230 + a * (c.G - 230)), (int)(230 + a * (c.B - 230)));
        }

        /// <summary>
        /// Runs once with the designer the host creates and once with the other designer class, so
        /// both must offer a Refresh verb.
        /// </summary>
        [Theory]
        [InlineData("DrarevexDesignerVerb")]
        [InlineData("DrarevexDesignerVerb2")]
        public void RefreshVerbDrawsTheSampleStackedColumns(string name)
        {
            hElvoLio chart = Sited();
            PictureBox picture = chart.Controls.OfType<PictureBox>().Single();
            // Clears the image first, so any image found afterwards must come from the verb.
            picture.BackgroundImage = null;

            Verb(Designer(chart, name), "&Refresh").Invoke();

            // Copies the result into a Bitmap for pixel counting; had the verb left the image
            // null, this constructor would throw.
            Bitmap image = new Bitmap(picture.BackgroundImage);
            Palette palette = new Palette();
            // Each of the first two palette colours, as faded by Faint, must score above 0.005
            // from Install.Share with argument 20, which shows that both stacked series were
            // drawn.
            Assert.True(Install.Share(image, Faint(palette.DefaultColor1), 20) > 0.005);
            Assert.True(Install.Share(image, Faint(palette.DefaultColor2), 20) > 0.005);
        }

        [Fact]
        public void SampleChartIsNotDrawnOutsideTheDesigner()
        {
            // The chart comes from Install.Chart rather than Sited, so no design surface sites it.
            hElvoLio chart = Install.Chart();
            PictureBox picture = chart.Controls.OfType<PictureBox>().Single();
            Image before = picture.BackgroundImage;
            chart.DrawSampleChart();
            // Reference identity: the call must leave the very same image object, not merely an
            // equal one.
            Assert.Same(before, picture.BackgroundImage);
        }

        /// <summary>
        /// No licence here, so Licensing is offered; the installer's path does not exist, so it
        /// shows the reinstall message, which a timer reads and closes.
        /// </summary>
        [Theory]
        [InlineData("DrarevexDesignerVerb")]
        [InlineData("DrarevexDesignerVerb2")]
        public void LicensingVerbShowsTheReinstallMessage(string name)
        {
            DesignerVerb licensing = Verb(Designer(Sited(), name), "&Licensing");
            Assert.NotNull(licensing);
            string shown = null;
            // A Windows Forms timer ticks on the UI thread every 100 ms. The message box's modal
            // loop keeps pumping messages, so the handler runs while Invoke is still blocked on
            // the box.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Snapshots OpenForms with ToArray, because closing a form changes the live
                    // collection during enumeration.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            // Mono's message box keeps its text in this field.
                            shown = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                            // Closing the box ends its modal loop, which lets licensing.Invoke
                            // return.
                            form.Close();
                        }
                };
                // Started before Invoke, since Invoke does not return until the box is closed.
                timer.Start();
                licensing.Invoke();
            }
            // shown stays null if no message box form was found, so the test also fails when no
            // box appears.
            Assert.Equal("설치 경로가 잘못되었습니다. 제어판 삭제 후 재설치 하세요.", shown);
        }

        /// <summary>
        /// OK must report one component change through the host, and Cancel none.
        /// </summary>
        [Theory]
        [InlineData("OK", 1)]
        [InlineData("Cancel", 0)]
        public void PropertyEditorOpensTheFormOnTheValue(string button, int changes)
        {
            hElvoLio chart = Sited();
            PropertyDescriptor titles = TypeDescriptor.GetProperties(chart)["Titles"];
            UITypeEditor editor = (UITypeEditor)titles.GetEditor(typeof(UITypeEditor));
            EditorHost host = new EditorHost(chart, button);
            // The host acts as the context, and the style must be Modal, the kind that goes
            // through ShowDialog.
            Assert.Equal(UITypeEditorEditStyle.Modal, editor.GetEditStyle(host));

            object value = titles.GetValue(chart);
            // Whichever button closes the dialog, EditValue must hand back the very object it was
            // given, so edits happen in place.
            Assert.Same(value, editor.EditValue(host, host, value));
            // The grid captured when the dialog was shown must have been editing that same object.
            Assert.Same(value, host.Grid.SelectedObject);
            Assert.Equal(changes, host.Changes);
        }

        [Fact]
        public void SeriesCollectionEditorAddsASeriesList()
        {
            hElvoLio chart = Sited();
            PropertyDescriptor lists = TypeDescriptor.GetProperties(chart)["SeriesListDictionary"];
            UITypeEditor editor = (UITypeEditor)lists.GetEditor(typeof(UITypeEditor));
            // Clicks Add and then OK, in that order, inside the dialog's Shown handler.
            EditorHost host = new EditorHost(chart, "Add", "OK");

            SeriesListDictionary result = (SeriesListDictionary)editor.EditValue(host, host, lists.GetValue(chart));

            // Assert.Single fails on zero or on several entries; the one entry must be exactly a
            // SeriesList.
            Assert.IsType<SeriesList>(Assert.Single(result));
        }

        [Fact]
        public void CollectionEditorGridReachesTheAxisTitleEditorThroughAxisFactor()
        {
            hElvoLio chart = Sited();
            PropertyDescriptor lists = TypeDescriptor.GetProperties(chart)["SeriesListDictionary"];
            EditorHost host = new EditorHost(chart, "Add", "OK");
            GridItem title = null;
            // Inspect runs just before the OK click, while the dialog and its grid are still live,
            // so the grid reflects the list that Add created.
            host.Inspect = grid =>
            {
                // Climbs from the selected item to the root, so the search covers every category
                // and not only the selected item's branch.
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
                GridItem factor = Find(root, "AxisFactor");
                Assert.True(factor.Expandable);
                // TitleLabel is searched only beneath YAxis, which is searched only beneath
                // AxisFactor, so a label of the same name elsewhere can't match.
                title = Find(Find(factor, "YAxis"), "TitleLabel");
            };

            ((UITypeEditor)lists.GetEditor(typeof(UITypeEditor))).EditValue(host, host, lists.GetValue(chart));

            // Checked after EditValue returns, using the descriptor of the item captured inside
            // the dialog.
            Assert.Equal("PropertyEditor", title.PropertyDescriptor.GetEditor(typeof(UITypeEditor)).GetType().Name);
        }

        /// <summary>
        /// Depth-first pre-order search by label: each child is tested, then its subtree, before
        /// the next sibling, so the first match in that order wins. It returns null when nothing
        /// matches, including for an item with no children.
        /// </summary>
        static GridItem Find(GridItem item, string label)
        {
            foreach (GridItem child in item.GridItems)
            {
                GridItem found = child.Label == label ? child : Find(child, label);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void ConverterDescribesTheConstructorThatRebuildsTheSeriesList()
        {
            SeriesList list = Install.List(ChartType.StackedColumn, Install.Series("A", 1, 2));
            // Sets several properties so the rebuilt copy can carry them only through the
            // constructor arguments.
            list.StackType = StackType.FullStacked;
            list.CoorcinateType = CoordinateType.UnCoordinate;
            list.Margin = 9;
            list.Transparency = 120;
            list.IsShow3D = true;

            // The converter describes a constructor and its arguments; Invoke calls that
            // constructor to produce a separate instance.
            InstanceDescriptor descriptor = (InstanceDescriptor)TypeDescriptor.GetConverter(typeof(SeriesList)).ConvertTo(list, typeof(InstanceDescriptor));
            SeriesList copy = (SeriesList)descriptor.Invoke();

            // Compares eleven values pairwise with each element's own equality, so the constructor
            // must restore every one of them.
            Assert.Equal(new object[] { list.ChartType, list.StackType, list.CoorcinateType, list.SeriesCollection, list.GraphArea, list.AxisFactor, list.Description, list.GraphTitle, list.Margin, list.Transparency, list.IsShow3D },
                new object[] { copy.ChartType, copy.StackType, copy.CoorcinateType, copy.SeriesCollection, copy.GraphArea, copy.AxisFactor, copy.Description, copy.GraphTitle, copy.Margin, copy.Transparency, copy.IsShow3D });
        }

        /// <summary>
        /// The property browser's part: the context of the edited property and the editor service,
        /// which shows the editor's dialog and clicks the given buttons once it is shown.
        /// </summary>
        class EditorHost : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            /// <summary>
            /// Button texts to click, in order, once the dialog is shown.
            /// </summary>
            readonly string[] clicks;
            /// <summary>
            /// Set in the Shown handler to the dialog's first PropertyGrid; null until a dialog has
            /// been shown.
            /// </summary>
            internal PropertyGrid Grid;
            /// <summary>
            /// Optional callback run on Grid right before each OK click.
            /// </summary>
            internal Action<PropertyGrid> Inspect;
            /// <summary>
            /// Incremented by OnComponentChanged; the tests read it after EditValue returns.
            /// </summary>
            internal int Changes;

            internal EditorHost(object instance, params string[] clicks)
            {
                Instance = instance;
                this.clicks = clicks;
            }

            public object Instance { get; private set; }
            /// <summary>
            /// Null Container and PropertyDescriptor leave the editor no container or descriptor to
            /// take from the context.
            /// </summary>
            public IContainer Container { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public void OnComponentChanged() { Changes++; }
            /// <summary>
            /// Always permits the change; Changes counts only the completed notifications.
            /// </summary>
            public bool OnComponentChanging() { return true; }
            /// <summary>
            /// Offers only the editor service, which is this object; every other service request
            /// gets null.
            /// </summary>
            public object GetService(Type type) { return type == typeof(IWindowsFormsEditorService) ? this : null; }
            public void CloseDropDown() { }
            /// <summary>
            /// Drop-down requests do nothing and return at once; only modal editors get a dialog
            /// here.
            /// </summary>
            public void DropDownControl(Control control) { }

            public DialogResult ShowDialog(Form dialog)
            {
                // Hooks Shown before showing, because the clicks need a live dialog; the handler
                // then runs inside ShowDialog's modal loop.
                dialog.Shown += (s, e) =>
                {
                    // Searches only the dialog's direct children; First throws if none of them is
                    // a PropertyGrid.
                    Grid = dialog.Controls.OfType<PropertyGrid>().First();
                    foreach (string text in clicks)
                    {
                        if (text == "OK" && Inspect != null) Inspect(Grid);
                        // Strips the ampersand before matching, so "OK" matches an "&OK" caption;
                        // First throws if no button matches.
                        dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
                    }
                };
                return dialog.ShowDialog();
            }
        }
    }
}
