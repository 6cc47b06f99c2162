/*
 * Holds one PortInterface in a static field, so every CustomRUTestForm instance shares the same
 * port object.
 */
using System;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Model;
using EventArgs = System.EventArgs;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class CustomRUTestForm : BaseForm
    {
        static PortInterface _port = new PortInterface();
    }
}
