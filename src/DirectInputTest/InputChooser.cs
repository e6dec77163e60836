using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SharpDX.DirectInput;

namespace DirectInputTest
{
    /// <summary>
    /// Waits for the hotkey: a key on the keyboard, with at most one Control, Shift or Alt, or a
    /// button on a game controller seen through DirectInput. Cancel leaves both flags false.
    /// </summary>
    public partial class InputChooser : Form
    {
        public bool useHotKey;
        public bool useHotJoy;
        public Keys keyPressed;
        public Keys keyModifier;
        public string deviceName = "";
        public Guid hotJoyGuid = Guid.Empty;
        public JoystickOffset jOffset;

        DirectInput directInput = new DirectInput();
        List<DeviceInstance> joyDevices = new List<DeviceInstance>();
        List<Joystick> joysticks = new List<Joystick>();
        List<bool[]> lastButtons = new List<bool[]>();

        public InputChooser()
        {
            InitializeComponent();
        }

        private void InputChooser_Load(object sender, EventArgs e)
        {
            foreach (DeviceInstance device in directInput.GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly))
            {
                try
                {
                    Joystick joystick = new Joystick(directInput, device.InstanceGuid);
                    joystick.Acquire();
                    joystick.Poll();
                    joyDevices.Add(device);
                    joysticks.Add(joystick);
                    lastButtons.Add((bool[])joystick.GetCurrentState().Buttons.Clone());
                }
                catch (Exception)
                {
                    // A controller that cannot be opened is left out of the choice.
                }
            }
            joyPollTimer.Enabled = joysticks.Count > 0;
        }

        /// <summary>
        /// A button counts when it goes down while the chooser is open, so one already held when
        /// it opened is not taken.
        /// </summary>
        private void joyPollTimer_Tick(object sender, EventArgs e)
        {
            for (int j = 0; j < joysticks.Count; j++)
            {
                joysticks[j].Poll();
                bool[] buttons = joysticks[j].GetCurrentState().Buttons;
                for (int b = 0; b < buttons.Length; b++)
                {
                    if (buttons[b] && !lastButtons[j][b])
                    {
                        useHotJoy = true;
                        hotJoyGuid = joyDevices[j].InstanceGuid;
                        jOffset = JoystickOffset.Buttons0 + b;
                        deviceName = joyDevices[j].InstanceName;
                        DialogResult = DialogResult.OK;
                        return;
                    }
                }
                lastButtons[j] = (bool[])buttons.Clone();
            }
        }

        /// <summary>
        /// Every key reaches the chooser here before any control sees it. Escape is left to the
        /// Cancel button; a modifier alone waits for the key it goes with.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if (key == Keys.Escape || key == Keys.ControlKey || key == Keys.ShiftKey || key == Keys.Menu)
                return base.ProcessCmdKey(ref msg, keyData);
            useHotKey = true;
            keyPressed = key;
            keyModifier = keyData & Keys.Modifiers;
            deviceName = "Keyboard";
            DialogResult = DialogResult.OK;
            return true;
        }

        private void InputChooser_FormClosed(object sender, FormClosedEventArgs e)
        {
            joyPollTimer.Enabled = false;
            foreach (Joystick joystick in joysticks)
                joystick.Dispose();
            directInput.Dispose();
        }
    }
}
