// Stand-in for Windows' hot-key service (user32.dll's RegisterHotKey/UnregisterHotKey, an OS host service
// that X11 does not have). The registered hot keys are kept in a table; the first registration puts this
// filter into the application's message filters, ahead of the program's own, and it turns the key-down of a
// registered modifiers+key in the program's windows into WM_HOTKEY (wParam = id, lParam = modifiers | vk << 16).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace User32
{
    public sealed class HotKeyService : IMessageFilter
    {
        const int WM_KEYDOWN = 0x0100, WM_HOTKEY = 0x0312;
        const uint MOD_ALT = 0x1, MOD_CONTROL = 0x2, MOD_SHIFT = 0x4, MOD_WIN = 0x8;
        static readonly Dictionary<int, Tuple<IntPtr, uint, uint>> hotKeys = new Dictionary<int, Tuple<IntPtr, uint, uint>>();
        static HotKeyService filter;

        public static bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk)
        {
            lock (hotKeys)
            {
                fsModifiers &= MOD_ALT | MOD_CONTROL | MOD_SHIFT | MOD_WIN;
                foreach (Tuple<IntPtr, uint, uint> key in hotKeys.Values)
                    if (key.Item2 == fsModifiers && key.Item3 == vk)
                        return false; // the keys are already some hot key's
                hotKeys[id] = Tuple.Create(hWnd, fsModifiers, vk);
                if (filter == null)
                    Application.AddMessageFilter(filter = new HotKeyService());
                return true;
            }
        }

        public static bool UnregisterHotKey(IntPtr hWnd, int id)
        {
            lock (hotKeys)
                return hotKeys.Remove(id);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN)
                return false;
            Keys held = Control.ModifierKeys;
            uint modifiers = ((held & Keys.Alt) != 0 ? MOD_ALT : 0) | ((held & Keys.Control) != 0 ? MOD_CONTROL : 0)
                | ((held & Keys.Shift) != 0 ? MOD_SHIFT : 0);
            uint vk = (uint)m.WParam & 0xFFFF;
            lock (hotKeys)
                foreach (KeyValuePair<int, Tuple<IntPtr, uint, uint>> key in hotKeys)
                    if (key.Value.Item2 == modifiers && key.Value.Item3 == vk)
                    {
                        m = Message.Create(key.Value.Item1, WM_HOTKEY, (IntPtr)key.Key, (IntPtr)(modifiers | vk << 16));
                        break;
                    }
            return false;
        }
    }
}
