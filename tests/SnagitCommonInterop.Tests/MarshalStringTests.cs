/*
 * Builds a CStringW in unmanaged memory and reads it back through MarshalString, checking both a
 * normal string and a length field the conversion must refuse.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace SnagitCommonInterop.Tests {
    // MarshalString, on every Init job's path, reads a CStringW laid out as the x86 host lays it out:
    // header (string manager, length, allocated length, references), characters, terminator.
    public unsafe class MarshalStringTests {
        private static string Marshal(string text, int headerLength) {
            // The block holds sixteen header bytes plus the text, its terminator and sixteen spare
            // chars; for "x" that is 16 + 18 * 2 = 52 bytes.
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(16 + (text.Length + 17) * 2);
            try {
                int* header = (int*)block;
                header[0] = 0;
                header[1] = headerLength;
                header[2] = text.Length + 16;
                header[3] = 1;
                char* chars = (char*)(header + 4);
                for (int i = 0; i < text.Length; i++) {
                    chars[i] = text[i];
                }
                chars[text.Length] = '\0';
                char* cstring = chars;
                // A CStringW is one pointer, so the address of cstring stands for one, and its
                // length is read three ints before chars, from header[1].
                return global::Module1.MarshalString((global::ATL.CStringW*)&cstring);
            }
            finally {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(block);
            }
        }

        [Fact]
        public void ReturnsTheHostsString() {
            string link = "https://example.com/tutorial";
            Assert.Equal(link, Marshal(link, link.Length));
        }

        [Fact]
        public void RefusesALengthPastIntMax() {
            // The unchecked cast makes the length -2147483648.
            Assert.Throws<ArgumentOutOfRangeException>(() => Marshal("x", unchecked((int)0x80000000u)));
        }
    }
}
