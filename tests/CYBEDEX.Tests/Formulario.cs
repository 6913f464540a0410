/*
 * Runs every test body on one shared STA thread and drives frmCYBEDEX from it. Ejecutar queues a
 * body onto the thread that the static constructor starts, blocks the caller until the body ends,
 * and rethrows any exception on the caller's thread. While the body runs, a 50 ms WinForms timer
 * calls Responder, which answers one modal window per tick. The timer only ticks while a message
 * loop pumps, that is inside a modal dialog's own loop or during Generar's DoEvents. Campo reaches
 * the form's private fields by name, and the other helpers build on it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CYBEDEX.Tests
{
    /// <summary>
    /// Runs the real form on its own UI thread and answers the modal windows that it opens:
    /// each one's message is recorded and its accept button pressed, or its cancel button while
    /// Cancelar is set.
    /// </summary>
    sealed class Formulario
    {
        public readonly frmCYBEDEX Form = new frmCYBEDEX();
        public readonly List<string> Mensajes = new List<string>();
        /// <summary>
        /// Read on every tick, so setting it partway through a test changes how each later window
        /// is answered.
        /// </summary>
        public bool Cancelar;

        // Mono's WinForms serves one UI thread well, so every test runs on this same thread
        private static readonly BlockingCollection<Action> Pendientes = new BlockingCollection<Action>();

        static Formulario()
        {
            // The thread lives for the whole test run. GetConsumingEnumerable blocks while the
            // queue is empty, so queued bodies run one at a time, in order.
            Thread Hilo = new Thread(() =>
            {
                foreach (Action Accion in Pendientes.GetConsumingEnumerable())
                    Accion();
            });
            // Marked as background so its endless wait does not keep the test process alive.
            Hilo.IsBackground = true;
            // WinForms windows and dialogs need a single-threaded apartment.
            Hilo.SetApartmentState(ApartmentState.STA);
            Hilo.Start();
        }

        public static void Ejecutar(Action<Formulario> prueba)
        {
            Exception Error = null;
            using (ManualResetEventSlim Hecho = new ManualResetEventSlim())
            {
                Pendientes.Add(() =>
                {
                    try
                    {
                        Formulario f = new Formulario();
                        using (System.Windows.Forms.Timer Temporizador = new System.Windows.Forms.Timer { Interval = 50 })
                        {
                            Temporizador.Tick += (s, e) => f.Responder();
                            Temporizador.Start();
                            f.Form.Show();
                            prueba(f);
                            f.Form.Dispose();
                        }
                    }
                    catch (Exception Ex)
                    {
                        // Caught so that Hecho is still set and the waiting caller is released
                        // even when the body fails.
                        Error = Ex;
                    }
                    Hecho.Set();
                });
                Hecho.Wait();
            }
            // Capture keeps the body's original stack trace on the rethrown exception.
            if (Error != null)
                ExceptionDispatchInfo.Capture(Error).Throw();
        }

        private void Responder()
        {
            foreach (Form Modal in Application.OpenForms)
            {
                // Skips the main form and hidden forms, so only a window opened over the form is
                // answered.
                if (Modal == Form || !Modal.Visible)
                    continue;
                // A window whose type has this private field gives that field's text. Any other
                // window gives its caption.
                FieldInfo Texto = Modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Mensajes.Add(Texto != null ? (string)Texto.GetValue(Modal) : Modal.Text);
                (Cancelar && Modal.CancelButton != null ? Modal.CancelButton : Modal.AcceptButton).PerformClick();
                // Only one window is answered per tick. A window opened by this click is answered
                // on a later tick.
                return;
            }
        }

        public T Campo<T>(string nombre)
        {
            // An unknown name makes GetField return null, and then this line throws.
            return (T)typeof(frmCYBEDEX).GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public void Clic(string boton)
        {
            Campo<Button>(boton).PerformClick();
        }

        public void ElegirCarpeta(string carpeta)
        {
            // Set before the click so the folder is already chosen by the time the responder
            // accepts the dialog.
            Campo<FolderBrowserDialog>("fbdSeleccionarCarpeta").SelectedPath = carpeta;
            Clic("btnSeleccionarCarpeta");
        }

        public void ElegirArchivo(string archivo)
        {
            Campo<SaveFileDialog>("sfdRutaGuardarArchivo").FileName = archivo;
            Clic("btnCrearArchivo");
        }

        /// <summary>
        /// Clicks "Generar archivo" and keeps the message loop running until the run completes.
        /// enCurso runs once, when the run has enabled Cancelar.
        /// </summary>
        public void Generar(Action enCurso = null)
        {
            BackgroundWorker Trabajador = Campo<BackgroundWorker>("backgroundWorker1");
            bool Terminado = false;
            // Subscribed before the click so that a run which finishes quickly is still noticed.
            Trabajador.RunWorkerCompleted += (s, e) => Terminado = true;
            Clic("btnGenerarArchivo");
            // This is false when the click ended at a warning instead of starting the worker; in
            // that case the loop is skipped.
            bool Iniciado = Trabajador.IsBusy;
            DateTime Limite = DateTime.Now.AddSeconds(30);
            while (Iniciado && !Terminado && DateTime.Now < Limite)
            {
                Application.DoEvents();
                // Checked after each pump, so enCurso runs at the first moment the form has
                // enabled Cancelar.
                if (enCurso != null && Campo<ToolStripMenuItem>("CancelarToolStripMenuItem").Enabled)
                {
                    enCurso();
                    enCurso = null;
                }
                Thread.Sleep(10);
            }
            // One more pump handles messages posted as the run ended.
            Application.DoEvents();
        }
    }
}
