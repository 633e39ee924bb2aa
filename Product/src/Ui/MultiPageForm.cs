using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// A full-screen form whose fields are spread over pages that take turns in the same place:
    /// one page shows at a time. The form also knows its sections, each starting at a section
    /// head control, and moves the focus from one section to the next across the pages.
    /// </summary>
    public class MultiPageForm : FullScreenForm
    {
        private Control[] m_pages = new Control[0];
        private Control[] m_sectionHeads = new Control[0];
        private int m_activePageIndex = -1;
        private int m_sectionIndex = -1;

        public MultiPageForm(string title, string waitMessage, bool smallScreen)
            : base(title, waitMessage, smallScreen)
        {
        }

        #region Properties

        /// <summary>The page showing now, or null before Setup.</summary>
        public Control ActivePageControl
        {
            get { return (m_activePageIndex >= 0) ? m_pages[m_activePageIndex] : null; }
        }

        /// <summary>Position of the page showing now, from 0; -1 before Setup.</summary>
        public int ActivePageIndex
        {
            get { return m_activePageIndex; }
        }

        public int PageCount
        {
            get { return m_pages.Length; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Gives the form its pages, all placed at bounds, and its section heads in the order
        /// ActivateNextSection visits them. The first page shows.
        /// </summary>
        protected void Setup(Control[] pages, Rectangle bounds, params Control[] sectionHeads)
        {
            m_pages = pages ?? new Control[0];
            m_sectionHeads = sectionHeads ?? new Control[0];
            m_sectionIndex = -1;
            SetMultiPageBounds(bounds);
            m_activePageIndex = -1;
            if (m_pages.Length > 0)
            {
                ShowPage(0);
            }
        }

        /// <summary>
        /// Moves all pages to the bounds.
        /// </summary>
        protected void SetMultiPageBounds(Rectangle bounds)
        {
            foreach (Control page in m_pages)
            {
                page.Bounds = bounds;
            }
        }

        /// <summary>Position of the page showing now, from 0.</summary>
        protected int CurrentPageNumber()
        {
            return m_activePageIndex;
        }

        /// <summary>
        /// Shows the page, one of those given to Setup.
        /// </summary>
        protected void ActivatePage(Control page)
        {
            int index = Array.IndexOf(m_pages, page);
            if (index >= 0)
            {
                ShowPage(index);
            }
        }

        /// <summary>Shows the next page, the first after the last.</summary>
        protected void ActivateNextPage()
        {
            if (m_pages.Length > 0)
            {
                ShowPage((m_activePageIndex + 1) % m_pages.Length);
            }
        }

        /// <summary>Shows the previous page, the last before the first.</summary>
        protected void ActivatePreviousPage()
        {
            if (m_pages.Length > 0)
            {
                ShowPage((m_activePageIndex + m_pages.Length - 1) % m_pages.Length);
            }
        }

        /// <summary>
        /// Puts the focus on the head of the section after the one the focus is in (after the
        /// last one, the first), showing its page.
        /// </summary>
        protected void ActivateNextSection()
        {
            if (m_sectionHeads.Length == 0)
            {
                return;
            }
            Control active = ActiveControl;
            for (int i = 0; i < m_sectionHeads.Length; i++)
            {
                Control head = m_sectionHeads[i];
                if (head.ContainsFocus || (active != null && (active == head || head.Contains(active))))
                {
                    m_sectionIndex = i;
                    break;
                }
            }
            int next = (m_sectionIndex + 1) % m_sectionHeads.Length;
            Control nextHead = m_sectionHeads[next];
            int page = PageIndexOf(nextHead);
            if (page >= 0 && page != m_activePageIndex)
            {
                ShowPage(page);
            }
            m_sectionIndex = next;
            nextHead.Select();
        }

        /// <summary>
        /// Runs each time a page comes to the front.
        /// </summary>
        protected virtual void OnActivatePage(Control activePageControl)
        {
        }

        #endregion

        #region Private Methods

        private void ShowPage(int index)
        {
            Control page = m_pages[index];
            page.Visible = true;
            page.BringToFront();
            for (int i = 0; i < m_pages.Length; i++)
            {
                if (i != index)
                {
                    m_pages[i].Visible = false;
                }
            }
            m_activePageIndex = index;
            for (int i = 0; i < m_sectionHeads.Length; i++)
            {
                if (PageIndexOf(m_sectionHeads[i]) == index)
                {
                    // The next section visited is the one after this page's first.
                    m_sectionIndex = i - 1;
                    break;
                }
            }
            OnActivatePage(page);
        }

        private int PageIndexOf(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                int index = Array.IndexOf(m_pages, c);
                if (index >= 0)
                {
                    return index;
                }
            }
            return -1;
        }

        #endregion
    }
}
