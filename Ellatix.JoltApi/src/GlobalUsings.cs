global using System.Runtime.CompilerServices;
global using System.Runtime.InteropServices;
global using System.Runtime.InteropServices.Marshalling;
global using System.Text;
global using Ellatix;
global using Ellatix.Interop;
global using Ellatix.Numerics;
global using Ellatix.Pointers;
global using static Ellatix.JoltApi.Jolt;
