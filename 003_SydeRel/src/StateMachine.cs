/*
 * CFSM keeps one current IState and passes the owner object to every state call. setState ends the
 * old state before beginning the new one, update forwards to the current state, and destroy ends
 * it. CStateManager wraps a CFSM in a fixed-size table of states indexed by integer and remembers
 * the last index set.
 */
using UnityEngine;



namespace SydeRel
{
    public class CFSM<T> where T : class {
        IState<T> m_current;
        T that;

        public CFSM(T arg) {
            that = arg;
        }

        public IState<T> getState() {
            return m_current;
        }

        /// <summary>
        /// Swaps the current state without calling end or begin on either state.
        /// </summary>
        public void _set(IState<T> val) {
            m_current = val;
        }

        public void setState(IState<T> val) {
            // A null state is skipped in both places, so moving from or to null calls only the
            // non-null side.
            if (m_current != null) {
                m_current.end(that);
            }

            _set(val);
            if (m_current != null) {
                m_current.begin(that);
            }
        }

        public void update() {
            if (m_current != null) {
                m_current.update(that);
            }
        }

        public void destroy() {
            if (m_current != null) {
                m_current.end(that);
            }
        }
    }

    public class CStateManager<T> where T : class {
        CFSM<T> m_fsm;
        IState<T>[] m_state_table;
        int m_state = 0;

        public CStateManager(T that, int max) {
            m_fsm = new CFSM<T>(that);
            m_state_table = new IState<T>[max];
        }

        public void add(int idx, IState<T> si) {
            m_state_table[idx] = si;
        }

        public void update() {
            m_fsm.update();
        }

        /// <summary>
        /// An empty table slot sets a null state, which update and destroy then skip.
        /// </summary>
        public void setState(int idx) {
            m_state = idx;
            m_fsm.setState(m_state_table[idx]);
        }

        public int getState() {
            return m_state;
        }

        public void destroy() {
            m_fsm.destroy();
        }
    }
}
