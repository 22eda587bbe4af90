// A plain stand-in for the SHDocVw interop (Internet Explorer), not the real one: only the ready
// states that AxSHDocVw.AxWebBrowser reports.
namespace SHDocVw {
	public enum tagREADYSTATE {
		READYSTATE_UNINITIALIZED = 0,
		READYSTATE_LOADING = 1,
		READYSTATE_LOADED = 2,
		READYSTATE_INTERACTIVE = 3,
		READYSTATE_COMPLETE = 4
	}
}
