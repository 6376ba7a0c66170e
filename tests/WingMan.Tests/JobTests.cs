using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WingMan.Tests
{
    public class JobTests
    {
        private static int Count(TextBox textBox, string line)
        {
            return Regex.Matches(textBox.Text, Regex.Escape(line)).Count;
        }

        private static (WingManForm Host, WingManForm Client) HostAndClientWithJump(Peers peers)
        {
            var host = peers.Join("HostButton", "A");
            peers.WaitFor(() => host.MqttCommunication.Running);
            var client = peers.Join("ConnectButton", "B");
            peers.Run(() => peers.Find<TextBox>(client, "LocalNameTextBox").Text = "Jump");
            peers.Bind(client, "LocalAddBindingButton", Keys.Space);
            peers.WaitFor(() => peers.Find<ListBox>(host, "RemoteBindingsListBox").Items.Contains("Jump"));

            return (host, client);
        }

        private static void Bind(Peers peers, WingManForm form, string name, Keys key)
        {
            peers.Run(() => peers.Find<ListBox>(form, "RemoteBindingsListBox").SelectedItem = name);
            peers.Bind(form, "button1", key);
        }

        [Fact]
        public void StartShowsTheWindowWithItsResourcesAndLogsTheMissingFiles()
        {
            using (var peers = new Peers())
            {
                var form = peers.Start();

                peers.WaitFor(() => form.ActivityTextBox.Text.Contains("Failed loading autocomplete source : Address"));
                peers.Run(() =>
                {
                    Assert.Equal(new Size(538, 81), peers.Find<PictureBox>(form, "pictureBox1").Image.Size);
                    Assert.NotNull(form.Icon);
                    Assert.Equal(new[] { "Connection", "Bindings", "Chat" },
                        peers.Find<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(page => page.Text));
                    Assert.Contains("Failed loading local bindings", form.ActivityTextBox.Text);
                    Assert.Contains("Failed loading remote bindings", form.ActivityTextBox.Text);
                });
            }
        }

        [Fact]
        public void MinimisingHidesTheWindow()
        {
            using (var peers = new Peers())
            {
                var form = peers.Start();

                peers.Run(() => form.WindowState = FormWindowState.Minimized);

                peers.WaitFor(() => form.Visible == false);
            }
        }

        [Fact]
        public void HostingAndConnectingAreLoggedOnBothSides()
        {
            using (var peers = new Peers())
            {
                var empty = peers.Start();
                peers.Run(() => peers.Find<TextBox>(empty, "Address").Text = peers.Find<TextBox>(empty, "Port").Text = "");
                peers.Click(empty, "HostButton");
                peers.Run(() => Assert.Equal(Color.LightPink, peers.Find<TextBox>(empty, "Password").BackColor));
                Assert.False(empty.MqttCommunication.Running);

                var host = peers.Join("HostButton", "A");
                peers.WaitFor(() => host.ActivityTextBox.Text.Contains("Server started"));
                var client = peers.Join("ConnectButton", "B");
                peers.WaitFor(() => Count(host.ActivityTextBox, "Client connected") == 1 &&
                                    Count(client.ActivityTextBox, "Client connected") == 1);
                peers.Run(() => Assert.Equal("Disconnect", peers.Find<Button>(client, "ConnectButton").Text));

                var second = peers.Join("HostButton", "C");
                peers.WaitFor(() => second.ActivityTextBox.Text.Contains("Failed starting server"));
                peers.WaitFor(() => second.ActivityTextBox.Text.Contains("Failed to create PMP port mapping"));

                peers.Click(client, "ConnectButton");
                peers.WaitFor(() => host.ActivityTextBox.Text.Contains("Client disconnected"));
                peers.Click(host, "HostButton");
                peers.WaitFor(() => host.ActivityTextBox.Text.Contains("Server stopped"));

                peers.Click(client, "ConnectButton");
                peers.WaitFor(() => Count(client.ActivityTextBox, "Client connection failed") == 2);
            }
        }

        [Fact]
        public void APeerWithAnotherPasswordFailsToAuthenticate()
        {
            using (var peers = new Peers())
            {
                var host = peers.Join("HostButton", "A");
                peers.WaitFor(() => host.MqttCommunication.Running);
                var stranger = peers.Join("ConnectButton", "C", "other");
                peers.WaitFor(() => stranger.ActivityTextBox.Text.Contains("Client connected"));

                peers.Run(() => peers.Find<TextBox>(stranger, "LobbySayTextBox").Text = "hello");
                peers.Click(stranger, "button5");

                peers.WaitFor(() => host.ActivityTextBox.Text.Contains("Failed to authenticate client"));
                peers.WaitFor(() => stranger.ActivityTextBox.Text.Contains("Failed to authenticate with server"));
                Assert.Equal(string.Empty, peers.Run(() => host.LobbyTextBox.Text));
            }
        }

        [Fact]
        public void ALineSaidReachesEveryPeerAndItsSenderOnce()
        {
            using (var peers = new Peers())
            {
                var host = peers.Join("HostButton", "A");
                peers.WaitFor(() => host.MqttCommunication.Running);
                var client = peers.Join("ConnectButton", "B");
                peers.WaitFor(() => host.ActivityTextBox.Text.Contains("Client connected"));

                peers.Run(() => peers.Find<TextBox>(client, "LobbySayTextBox").Text = "hello");
                peers.Click(client, "button5");

                peers.WaitFor(() => Count(host.LobbyTextBox, "B : hello") == 1 &&
                                    Count(client.LobbyTextBox, "B : hello") == 1);
                Thread.Sleep(500);
                peers.Run(() => Assert.Equal($"B : hello{Environment.NewLine}", client.LobbyTextBox.Text));
            }
        }

        [Fact]
        public void LocalBindingsAreAddedCheckedAndLoadedAgain()
        {
            using (var peers = new Peers())
            {
                var form = peers.Start();
                var name = peers.Find<TextBox>(form, "LocalNameTextBox");
                peers.Click(form, "LocalAddBindingButton");
                peers.Run(() => Assert.Equal(Color.LightPink, name.BackColor));

                peers.Run(() => name.Text = "Jump");
                peers.Bind(form, "LocalAddBindingButton", Keys.ControlKey, Keys.F5);
                var list = peers.Find<CheckedListBox>(form, "LocalBindingsCheckedListBox");
                peers.Run(() =>
                {
                    Assert.Equal("Jump (ControlKey + F5)", list.GetItemText(list.Items[0]));
                    Assert.True(list.GetItemChecked(0));
                    name.Text = "Jump";
                });
                peers.Click(form, "LocalAddBindingButton");
                peers.Run(() => Assert.Equal(Color.LightPink, list.BackColor));

                peers.Run(() => list.SetItemChecked(0, false));
                peers.WaitFor(() => File.ReadAllText("LocalKeyBindings.xml").Contains("<Enabled>false</Enabled>"));
                peers.Run(form.Dispose);

                var next = peers.Start();
                var nextList = peers.Find<CheckedListBox>(next, "LocalBindingsCheckedListBox");
                peers.WaitFor(() => nextList.Items.Count == 1);
                peers.Run(() => Assert.False(nextList.GetItemChecked(0)));
            }
        }

        [Fact]
        public void APeersBindingsReachTheOthers()
        {
            using (var peers = new Peers())
            {
                var (host, _) = HostAndClientWithJump(peers);

                peers.Run(() =>
                {
                    Assert.Equal("B", peers.Find<ComboBox>(host, "RemoteBindingsComboBox").Text);
                    Assert.Contains("Synchronized bindings with client : B : 1", host.ActivityTextBox.Text);
                });
            }
        }

        [Fact]
        public void ARemoteBindingIsBoundSavedAndUnbound()
        {
            using (var peers = new Peers())
            {
                var (host, _) = HostAndClientWithJump(peers);
                var list = peers.Find<ListBox>(host, "RemoteBindingsListBox");
                var boundTo = peers.Find<TextBox>(host, "RemoteBindingsBindToBox");
                peers.Click(host, "button1");
                peers.Run(() => Assert.Equal(Color.LightPink, list.BackColor));

                Bind(peers, host, "Jump", Keys.F6);

                peers.Run(() => Assert.Equal("F6", boundTo.Text));
                peers.WaitFor(() => File.ReadAllText("RemoteKeyBindings.xml").Contains("<Name>Jump</Name>"));
                peers.Click(host, "button2");
                peers.Run(() => Assert.Equal(string.Empty, boundTo.Text));
                peers.WaitFor(() => File.ReadAllText("RemoteKeyBindings.xml").Contains("<Name>Jump</Name>") == false);
            }
        }

        [Fact]
        public void ABoundCombinationRunsTheEnabledBindingOnItsPeer()
        {
            var keyboard = new StringWriter();
            var standardOutput = Console.Out;
            Console.SetOut(keyboard);
            using (var peers = new Peers())
            {
                var (host, client) = HostAndClientWithJump(peers);
                Bind(peers, host, "Jump", Keys.F5);

                peers.Press(Keys.F5);

                peers.WaitFor(() => client.ActivityTextBox.Text.Contains("Executing binding from remote client : A : Jump"));
                peers.Run(() => Assert.Contains("Matched remote key binding : B : Jump : F5", host.ActivityTextBox.Text));
                Assert.Contains($"Key down : Space{Environment.NewLine}Key up : Space", keyboard.ToString());

                peers.Run(() => peers.Find<CheckedListBox>(client, "LocalBindingsCheckedListBox").SetItemChecked(0, false));
                peers.Press(Keys.F5);
                peers.WaitFor(() => Count(host.ActivityTextBox, "Matched remote key binding") == 2);
                Thread.Sleep(1000);
                peers.Run(() => Assert.Equal(1, Count(client.ActivityTextBox, "Executing binding from remote client")));
            }

            Console.SetOut(standardOutput);
        }

        [Fact]
        public void TypedEntriesAreOfferedAgainAfterARestart()
        {
            using (var peers = new Peers())
            {
                var host = peers.Join("HostButton", "A");
                peers.WaitFor(() => File.Exists("NickAutoCompletion.txt"));

                var next = peers.Start();

                peers.WaitFor(() => peers.Find<TextBox>(next, "Nick").AutoCompleteCustomSource.Contains("A") &&
                                    peers.Find<TextBox>(next, "Address").AutoCompleteCustomSource.Contains("127.0.0.1"));
            }
        }

        [Fact]
        public void ATabDraggedAwayOpensInAWindowOfItsOwnAndComesBackWhenItCloses()
        {
            using (var peers = new Peers())
            {
                var form = peers.Start();
                var tabs = peers.Find<TabControl>(form, "tabControl1");

                foreach (var (page, dx, dy) in new[] { ("tabPage3", 60, 0), ("tabPage2", 0, 60) }) // Chat right, Bindings down
                {
                    var from = peers.Run(() =>
                    {
                        var index = tabs.TabPages.IndexOfKey(page);
                        tabs.SelectedIndex = index;
                        var rectangle = tabs.GetTabRect(index);
                        return tabs.PointToScreen(new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + 5));
                    });
                    peers.Drag(from, dx, dy);
                    peers.WaitFor(() => tabs.TabPages.ContainsKey(page) == false);

                    peers.Run(() => Application.OpenForms.Cast<Form>().Last(open => open.Text == form.Text).Close());

                    peers.WaitFor(() => tabs.TabPages.ContainsKey(page));
                }
            }
        }
    }
}
