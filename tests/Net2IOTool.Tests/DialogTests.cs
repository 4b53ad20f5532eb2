/*
 * Builds the WinForms dialogs on UiThread.Run and drives them through their child controls, found
 * by type, as a user would. ChoiceForm and LoginForm are checked on the text and selection they
 * show, IOStatusPanel on which lights are visible and their colours, and AuthenticateNet2Form on
 * the operator it preselects and saves. The operator test writes the application's saved settings
 * and puts the earlier operator ID back when it ends.
 */
using Client.Auth;
using Net2IOTool.DAOs;
using Net2IOTool.View;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Net2IOTool.Tests
{
    public class DialogTests
    {
        [Fact]
        public void ChoiceStartsOnTheFirstOptionAndNewOptionsReplaceTheOld()
        {
            UiThread.Run(() =>
            {
                using (var form = new ChoiceForm())
                {
                    // Setting Options checks the first radio button, so Selected is the first
                    // option without any click.
                    form.Options = new List<string> { "GetText118", "GetText119", "other" };
                    Assert.Equal("GetText118", form.Selected);
                    form.Controls.OfType<RadioButton>().Single(radio => radio.Text == "other").Checked = true;
                    Assert.Equal("other", form.Selected);

                    form.Options = new List<string> { "x", "y" };
                    // New options replace the old buttons; the texts are sorted because only their
                    // set is checked, not their control order.
                    Assert.Equal(new[] { "x", "y" }, form.Controls.OfType<RadioButton>().Select(radio => radio.Text).OrderBy(text => text));
                    Assert.Equal("x", form.Selected);
                }
            });
        }

        [Theory]
        [InlineData("GetText118", "GetText120")]
        [InlineData("GetText119", "GetText121")]
        [InlineData("other", "GetText122")]
        public void CodePromptFollowsTheChallengeType(string challengeType, string example)
        {
            UiThread.Run(() =>
            {
                using (var form = new LoginForm())
                {
                    // The Password setter takes a challenge type and sets the prompt labels: the
                    // type plus "GetText117", and an example text per type, with any unknown type
                    // getting "GetText122"; reading Password back gives an empty string.
                    form.Password = challengeType;
                    var texts = form.Controls.OfType<Label>().Select(label => label.Text).ToList();
                    Assert.Contains(challengeType + "GetText117", texts);
                    Assert.Contains(example, texts);
                    Assert.Equal("", form.Password);
                }
            });
        }

        [Fact]
        public void PanelShowsOneLightPerPointAndItsState()
        {
            UiThread.Run(() =>
            {
                using (var panel = new IOStatusPanel())
                {
                    // Lights are sorted by Left, so list index 0 is the leftmost light.
                    List<PictureBox> lights = panel.Controls.OfType<PictureBox>().OrderBy(light => light.Left).ToList();
                    panel.ShowLeds(2);
                    Assert.Equal(new[] { true, true, false, false }, lights.Select(light => light.Visible));
                    // Asking for more lights than the panel has, 9 against four, shows all of
                    // them.
                    panel.ShowLeds(9);
                    Assert.All(lights, light => Assert.True(light.Visible));

                    // Light numbers are one-based: number 1 colours lights[0], number 2 lights[1],
                    // and number 5 is past the four lights and does nothing.
                    panel.SetLedState(1, new IOState { Name = "Door", State = true });
                    panel.SetLedState(2, new IOState { Name = "Exit", State = null });
                    panel.SetLedState(5, new IOState { Name = "none", State = true });
                    Assert.NotEqual(Colour(lights[3]), Colour(lights[0]));
                    // A null state draws the same colour as an untouched light, while true draws a
                    // different one.
                    Assert.Equal(Colour(lights[3]), Colour(lights[1]));
                    Assert.Throws<NullReferenceException>(() => panel.SetLedState(1, null));
                }
            });
        }

        [Fact]
        public void OperatorDialogPreselectsTheLastOperatorAndSavesTheChosenOne()
        {
            var users = new Dictionary<int, string> { { 1, "Engineer" }, { 2, "Reception" }, { 3, "Installer" } };
            Properties.Settings settings = Properties.Settings.Default;
            int saved = settings.Net2UserId;
            UiThread.Run(() =>
            {
                using (var form = new AuthenticateNet2Form())
                {
                    // Operator ID 99 is not in the list, so the first operator, ID 1, is
                    // preselected.
                    settings.Net2UserId = 99;
                    form.SetUsers(users);
                    Assert.Equal(1, form.SelectedId);
                    settings.Net2UserId = 3;
                    form.SetUsers(users);
                    Assert.Equal("Installer", form.SelectedName);

                    // Index 1 is the second entry, Reception with ID 2; the form is shown first
                    // because PerformClick only acts on a button that can take focus.
                    form.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
                    form.Show();
                    ((Button)form.AcceptButton).PerformClick();
                    Assert.Equal(2, settings.Net2UserId);
                }
            });
            // Puts back the operator ID the settings held before the test.
            settings.Net2UserId = saved;
            settings.Save();
        }

        private static Color Colour(PictureBox light)
        {
            // The light's colour is read from its image's top-left pixel.
            return ((Bitmap)light.Image).GetPixel(0, 0);
        }
    }
}
