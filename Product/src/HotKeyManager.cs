/*
 * Turns function-key presses intercepted from full-screen forms into showing or closing graph
 * forms. The constructor subscribes HotKeyHandler to the static FullScreenForm.KeyInterceptor
 * event. A recognized key is written to FormType, whose setter maps F7 to F12 to a graph type,
 * obtains that form from GraphCaptureForm.GetInstance with the shared viewport, and shows it
 * modally. Pressing the key of the form that is already active closes it instead. FormClosed
 * clears the active form when it closes, so the next press opens it again, and Dispose
 * unsubscribes from the interceptor.
 */
namespace Product {
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Ui;
	using Product.CustomControls;
	using Product.LowLevel;
	using Utility;
	using Product.Forms;

	/// <summary>
	/// A class to handle forms associated with hotkeys (F-Keys)
	/// </summary>
	public sealed class HotKeyManager : IDisposable {
		private object m_lock = new object();
		private GraphViewport m_viewport = new GraphViewport();

		/// <summary>
		/// When true, hotkeys are still marked handled and so swallowed, but no form is opened or
		/// closed.
		/// </summary>
		public bool SuppressHotKeys = false;

		private bool m_disposed = false;
		private FullScreenForm m_activeForm = null;
		private Keys m_formType;

		private List<HotKeyHook> m_hookList;

		/// <summary>
		/// Constructor of a HotKeyManager
		/// </summary>
		public HotKeyManager() {
			m_hookList = new List<HotKeyHook>();
			FullScreenForm.KeyInterceptor += HotKeyHandler;
		}


		/// <summary>
		/// Get or set which type of form is to be displayed based on this hotkey manager's current viewport
		/// </summary>
		public Keys FormType {
			get {
				return m_formType;
			}
			set {
				Keys newFormType = value;
				// The same key while a form is active acts as a toggle: it becomes Keys.None,
				// which closes the active form below.
				if (m_activeForm != null && newFormType == m_formType) {
					newFormType = Keys.None;
				}
				m_formType = newFormType;
				if (m_formType == Keys.None) {
					if (m_activeForm != null) {
						m_activeForm.Close();
						m_activeForm = null;
					}
				}
				else {
					m_activeForm = GetFormInstance(newFormType);
					if (m_activeForm != null) {
						// An already visible form is not shown again; the cursor is stashed and
						// the setter returns.
						if (m_activeForm.Visible) {
							m_activeForm.StashCursor();
							return;
						}
                        GraphCaptureForm graphForm = m_activeForm as GraphCaptureForm;
                        if (graphForm != null) {
                            graphForm.BeforeShow();
                        }
                        // ShowDialog is modal, so the setter does not return until the form
                        // closes.
                        m_activeForm.ShowDialog();
					}
				}
			}
		}


		/// <summary>
		/// Delegate function for hot key presses
		/// </summary>
		public void HotKeyHandler(object sender, KeyEventArgs e) {
			Keys keyCode = e.KeyCode;

			// suppress rainbow-related hotkeys when on 4000-series analyzer
			if (Ui.HotKeys.IsHotKey(keyCode) &&
				  !(DataDll.TORDENIA_IsFourSeries() && (keyCode == Keys.F11))) {
				if (!SuppressHotKeys)
				{
					FormType = keyCode;
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// implementation of the IDisposable pattern
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~HotKeyManager() {
			Dispose(false);
		}


		private void FormClosed(object sender, EventArgs e) {
			lock (m_lock) {
				if (m_activeForm == sender) {
					m_activeForm = null;
				}
			}
		}


        private GraphCaptureForm GetGraphForm(GraphConst.GraphType graphType)
        {
            GraphCaptureForm form = GraphCaptureForm.GetInstance(graphType, m_viewport);
            if (form == null) {
                throw new ApplicationException("GraphForm.GetInstance() returned null!");
            }
            try {	// sometimes it's already subscribed - not sure why
                // Removing before adding leaves exactly one FormClosed subscription from this
                // manager, however many times the same form is returned.
                form.Closed -= FormClosed;
            } catch {}
            form.Closed += FormClosed;
            return form;
        }


		private FullScreenForm GetFormInstance(Keys formType) {
			// Keys with no graph type, and a viewport already disposed, give null, which the
			// FormType setter treats as nothing to show.
			if (m_viewport != null) {
				switch (formType) {
                    case Keys.F7:
                        return GetGraphForm(GraphConst.GraphType.PMGT_WAVEFORM);
                    case Keys.F8:
                        return GetGraphForm(GraphConst.GraphType.PMGT_VECTOR);
                    case Keys.F10:
                        return GetGraphForm(GraphConst.GraphType.PMGT_HARMONICS);
                    case Keys.F9:
                        return GetGraphForm(GraphConst.GraphType.PMGT_POWER_METER);
                    case Keys.F11:
                        return GetGraphForm(GraphConst.GraphType.PMGT_FULL_ANALYSIS);
                    case Keys.F12:
                        return GetGraphForm(GraphConst.GraphType.PMGT_STATUS);
                    default:
                        return null;
				}
			}
			return null;
		}

		/// <summary>
		/// Dispose() calls this method.
		/// </summary>
		private void Dispose(bool disposing) {
			// The graph form instance and viewport are released only on the Dispose path; the
			// finalizer path only unsubscribes and disposes the hooks.
			if (!m_disposed) {
				if (disposing) {
                    GraphCaptureForm.DisposeInstance();
                    m_activeForm = null;
					
                    if (m_viewport != null) {
						m_viewport.Dispose();
						m_viewport = null;
					}
					m_lock = null;
				}
				FullScreenForm.KeyInterceptor -= HotKeyHandler;
				foreach (HotKeyHook hook in m_hookList) {
					hook.Dispose();
				}

				m_hookList = null;
				m_disposed = true;
			}
		}
	}
}
