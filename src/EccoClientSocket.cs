using System.Net.Sockets;
using System.Windows.Forms;


using System.Net.NetworkInformation;

using Microsoft.Win32;

using PelnoVo;
using Epoch;
using Epoch.Extensions;

namespace PelnoVo
{ 
}
