/*
 * Manages the client's single TCP connection to the game server and turns each server message into
 * changes to the main menu's UI state, its GameState and related static data. Outgoing requests go
 * through sendMesg, which only lets them through when a session exists or the command is a
 * login-type one. It then calls writeUTF, which opens a socket on demand, first sends the session
 * id with a poll when a session exists, and schedules the Reader component to call back. Incoming
 * messages arrive in read, which ignores stale sockets, discards commands outside the two known
 * lists, and handles session-level commands itself. Everything else goes to processResponseData,
 * one large switch on the command text. Socket creation, writes, reads and closing each take
 * lockObject, and loggedOff tears down the connection and client state when writes fail or the
 * server ends the session.
 */
using UnityEngine;
using System;
using System.Runtime;
using System.Text;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;

public class Poller
{
    private string publicKey;
    /// <summary>
    /// When set, loggedOff starts a Facebook login instead of showing any message. The "logged in"
    /// case clears it.
    /// </summary>
    public static bool isLoginWithFacebook = false;
    /// <summary>
    /// Set to true whenever the session is lost and a fast relogin starts. The "logged in fast"
    /// case clears it.
    /// </summary>
    public static bool isLoginFast = false;
    /// <summary>
    /// Read by the "logged in" case, which rejoins the previous table only if this moment is less
    /// than five minutes old.
    /// </summary>
    public static DateTime disconnectedTime;
    /// <summary>
    /// Shared scratch slot for the most recently parsed payload. Each switch case overwrites it, so
    /// its contents are only meaningful inside the case that filled it.
    /// </summary>
    private static Dictionary<string, object> json;
    private static LitJson.JsonData litJson;
    /// <summary>
    /// Scratch flag used by the seat-left cases to remember whether the seat was present in
    /// allottedSeats before any removal.
    /// </summary>
    private static bool keyExist;
    /// <summary>
    /// Reference moment against which refreshNotification tests each notification's end date.
    /// </summary>
    public static DateTime todaysDate;
    private static string userId;
    private static NewBuddy buddy;
	/// <summary>
	/// Looked up once, when the static fields are initialized. A GameObject named GameMenuManager
	/// must exist in the scene by the first use of Poller; otherwise Find returns null and the
	/// GetComponent call fails during type initialization.
	/// </summary>
	public static BRIVETO_MainMenu brivetoMainMenu = GameObject.Find("GameMenuManager").GetComponent<BRIVETO_MainMenu>();
	/// <summary>
	/// The Reader component on the same object. writeUTF binds it to each new socket and schedules
	/// its "run" method with Invoke.
	/// </summary>
	public static Reader reader = GameObject.Find("GameMenuManager").GetComponent<Reader>();
	/// <summary>
	/// Guards the socket field and every read, write and close on it. C# lock is re-entrant on the
	/// same thread, so nested paths such as writeUTF → createSocket → closeSocket do not deadlock.
	/// </summary>
	private static System.Object lockObject = new System.Object();
	/// <summary>
	/// Commands that carry no payload. read accepts them and passes them on with cmdData left null.
	/// </summary>
	private static ArrayList noDataCommands = new ArrayList {
		"session timed out",
		"logged off",
		"game ended",
		"poll ack",
		"tournament over",
		"invalid session",
		"shutdown",
		"duplicate session",
		"gift unlocked"
	};

	/// <summary>
	/// Commands whose payload read passes to processResponseData. A command found in neither list
	/// is discarded after a stream flush. The poll-ack check also uses this list to test whether
	/// lastValidDataCommand is known.
	/// </summary>
	private static ArrayList dataCommands = new ArrayList {
		"logged in",
		"error",
		"table list",
		"table details",
		"not enough chips",
		"chips not available",
		"seat not available",
		"wrong seat no",
		"cur seat taken",
		"seat taken",
		"cur seat left",
		"seat left",
		"cur table left",
		"new game",
		"next turn",
		"game won",
		"cur chips added",
		"chips added",
		"player avtar set",
        "dealer avtar set",
        "player avtar changed",
		"chips zero",
		"mesg recvd",
		"friends online",
        "buddy joined table",
        "buddy left table",
        "buddy logged off",
		"buddy logged in",
		"level unlocked",
		"new high score",
		"new accomplishments",
		"accomplishments",
		"buddy feeds",
		"gift received",
		"buddy request",
        "buddy rejected",
        "buddy accepted",
        "gifts",
		"new chip gift",
        "chip gift accepted",
        "chip gifts",
		"leader board",
        "registered friends",
        "registered facebook friends",
        "chip packages",
		"confirmed purchase",
		"casino changed",
        "otp for registration sent",
        "otp for reset pswd sent",
        "briveto pswd changed",
        "big blind list",
        "private table config changed",
        "invitation to join table",
		"bonus chips added",
		"bonus time left",
		"name changed",
		"push registration",
		"push notifications",
		"buddies chip gift sent",
		"chip gift sent",
		"buddy feed deleted",
		"logged in fast",
		"gift locked",
		"cards opened",
		"cards seen",
		"side show",
		"blind over",
        "folded",
        "daily bonus added",
        "friend invited accepted bonus",
		"free promotion chips added"
	};

	/// <summary>
	/// The one live connection, or null when none exists. It is only replaced or cleared while
	/// lockObject is held.
	/// </summary>
	public static ClientSocket socket = null;
	public static int MAX_IDLE_TIME = 5;
	public static float readerInterval = 0.1f;//read at 10 frames per second
	/// <summary>
	/// Refreshed on each "poll ack" and whenever a no-session command is sent.
	/// </summary>
	public static DateTime lastRequestTime = System.DateTime.Now;
	/// <summary>
	/// Set by every processResponseData call and by every "poll ack". The poll-ack branch measures
	/// the gap since this moment to decide whether table details have gone stale.
	/// </summary>
	public static DateTime lastDataCommandTime = System.DateTime.Now;
	public static int SESSION_TIME_OUT_INTERVAL = 42;//in seconds
	/// <summary>
	/// Updated only when a poll write succeeds.
	/// </summary>
	public static DateTime lastPollSendTime = System.DateTime.Now;
	public static float pollSendDelay = 1.2f;//sec
	/// <summary>
	/// The last command written successfully. It is set to "poll" when a fresh socket is opened.
	/// </summary>
	public static string lastWriteCommand = string.Empty;
	/// <summary>
	/// Reset to 0 each time the session is lost and a fast relogin begins.
	/// </summary>
	public static int loginFastAttempt = 0;
	/// <summary>
	/// The only commands sendMesg lets through without a valid session. Sending any of them also
	/// drops the current session and socket first.
	/// </summary>
	public static ArrayList noSessionDetailCommands = new ArrayList {
		"login",
		"register briveto user",
		"confirm registration",
		"reset briveto pswd",
		"confirm reset pswd",
		"login fast"
	};

	private static string readCommand = "read.txt";
	private static string writeCommand = "write.txt";
	/// <summary>
	/// User id remembered when the session drops. If the next "logged in" is for the same user
	/// within five minutes, the old table is rejoined; otherwise this is cleared.
	/// </summary>
	public static string disconnectedUser = null;
	/// <summary>
	/// The last command handed to processResponseData. It stays null until the first one arrives,
	/// which keeps the poll-ack resend check from firing early.
	/// </summary>
	private static string lastValidDataCommand = null;
	/// <summary>
	/// Scratch holder for the player parsed in the seat cases. It is reset to null after use.
	/// </summary>
	private static Player newPlayer = null;
	/// <summary>
	/// Copies the field and nulls it before closing, so code running under the lock never sees a
	/// socket that is half closed. With no socket, the call does nothing.
	/// </summary>
	public static void closeSocket ()
	{
		lock (lockObject) {
            ClientSocket tmp = socket;
			socket = null;
			if (tmp != null) {
				tmp.close ();
			}
		}
	}

    /// <summary>
    /// Closes the given socket and clears the shared field only if that socket is still the current
    /// one. Closing a stale connection therefore leaves a newer one in place. The argument must not
    /// be null.
    /// </summary>
    public static void closeSocket(ClientSocket socket)
    {
        lock (lockObject) {                       
            socket.close();
            if (socket == Poller.socket) {
                Poller.socket = null;
            }
        }
	}

	/// <summary>
	/// Closes any existing socket and constructs a new one. Returns false if construction throws,
	/// or if tcpSocket came back null. In the second case the field still holds the unconnected
	/// object, which the next writeUTF will try to write on.
	/// </summary>
	public static bool createSocket ()
	{
		lock (lockObject) {
			if (socket != null)
				closeSocket ();
			try {
				socket = new ClientSocket ();
			} catch (Exception e) {
				Debug.Log ("Exception in Create Socket:" + e);
				return false;
			}
			return socket.tcpSocket != null;
		}
	}

	public static string encrypt (string s)
	{
		return s;
	}

	public static string decrypt (string s)
	{
		return s;
	}

	/// <summary>
	/// Validates and sends a request of one or two parts. Returns false when mesg1 is null, when
	/// there is no valid session and the command is not allowed without one, or when two write
	/// attempts both fail.
	/// </summary>
	public static bool sendMesg (string mesg1, string mesg2)
	{		
		if (mesg1 == null)
			return false;

		// A no-session command starts a new login. For "login fast" the session object is kept but
		// its id is set to -1, so its user data survives. Any other such command drops the session
		// entirely. The socket is closed so writeUTF opens a fresh connection without the session
		// poll handshake.
		if (noSessionDetailCommands.Contains (mesg1)) {
			if (mesg1.Equals ("login fast")) {
				brivetoMainMenu.sessionDetail.sessionId = -1;
				BRIVETO_MainMenu.exceptionMessage = "Login fast";
			} else {
				brivetoMainMenu.sessionDetail = null;
			}
			lastRequestTime = System.DateTime.Now;
			if (socket != null)
				closeSocket ();
		}

		// Without a session, or with the -1 marker, only the login-type commands may pass.
		// Everything else is refused before touching the network.
		if (brivetoMainMenu.sessionDetail == null || brivetoMainMenu.sessionDetail.sessionId == -1) {
			if (!noSessionDetailCommands.Contains (mesg1)) {
				return false;
			}
		}

		if (mesg1.Equals ("login fast")) {
			BRIVETO_MainMenu.exceptionMessage = "Login fast just before write";
		}

		// The first failed write already closed the socket inside writeUTF, so the retry
		// reconnects from scratch.
		if (!writeUTF (mesg1, mesg2)) {
			//retry once
			if (!writeUTF (mesg1, mesg2)) {
				// For login commands, the current login attempt count is passed on to loggedOff.
				// For other failures it is reset to 0.
				if (mesg1.Equals ("login") || mesg1.Equals ("login fast")) {
					loggedOff (true, "Due to write failure", BRIVETO_MainMenu.loginAttempt);
				} else {
					loggedOff (true, "Due to write failure", 0);
				}
				return false;
			}
		}
		return true;
	}

	private static void writeCommandToFile (string fileName, string mesg1)
	{
	}

	/// <summary>
	/// Writes one command, opening a connection first if needed. The whole sequence runs under
	/// lockObject, so a read or another write cannot interleave with the handshake.
	/// </summary>
	public static bool writeUTF (string mesg1, string mesg2)
	{
		if (!noSessionDetailCommands.Contains (mesg1))
			writeCommandToFile (writeCommand, mesg1);

 		lock (lockObject) {
			// A new connection gets two createSocket tries. With a valid session, the first frame
			// is the session id plus "poll", which attaches the new connection to the existing
			// session before the real command is written.
			if (socket == null) {
				if (!createSocket ())
					if (!createSocket ())
						return false;
				if (brivetoMainMenu.sessionDetail != null && brivetoMainMenu.sessionDetail.sessionId != -1) {
					socket.WriteUTFStream (brivetoMainMenu.sessionDetail.sessionId + string.Empty, encrypt ("poll"));
				}
				// The reader is rebound to the new socket. CancelInvoke drops any pending run, so
				// only one read schedule exists, and it starts after readerInterval (0.1 s).
				reader.init (socket);
				lastWriteCommand = "poll";
				reader.CancelInvoke ();
				reader.Invoke ("run", readerInterval);
			}
			bool isWritten = false;
			// With a valid session, both parts pass through encrypt. Before login they are written
			// as given.
			if (brivetoMainMenu.sessionDetail != null && brivetoMainMenu.sessionDetail.sessionId != -1) {
				if (mesg2 == null)
					isWritten = socket.WriteUTFStream (encrypt (mesg1), null);
				else
					isWritten = socket.WriteUTFStream (encrypt (mesg1), encrypt (mesg2));
			} else
				isWritten = socket.WriteUTFStream (mesg1, mesg2);
			// A failed write closes the socket so the next call reconnects rather than reusing a
			// broken stream.
			if (!isWritten) {
				closeSocket ();
			} else {
				lastWriteCommand = mesg1;
			}
			return isWritten;
		}
	}

	/// <summary>
	/// Reconnects only when there is no open socket and a valid session exists. It then sends the
	/// session id with "poll". Returns true only if that handshake frame was written.
	/// </summary>
	public static bool createSocketAndSendPoll ()
	{
		lock (lockObject) {
			if ((socket != null && !socket.closed) || brivetoMainMenu.sessionDetail == null || brivetoMainMenu.sessionDetail.sessionId == -1)
				return false;
			if (!createSocket ())
				if (!createSocket ())
					return false;
			if (socket.WriteUTFStream (brivetoMainMenu.sessionDetail.sessionId + string.Empty, encrypt ("poll"))) {
				Debug.Log ("in createSocketAndSendPoll:" + brivetoMainMenu.sessionDetail.sessionId);
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Writes a bare "poll" on Poller.socket, not on the argument. Without a current socket it
	/// returns without writing.
	/// </summary>
	public static void sendPoll (ClientSocket socket)
	{
		lock (lockObject) {
			if (Poller.socket == null)
				return;
			if (Poller.socket.WriteUTFStream (encrypt ("poll"), null)) {
				lastPollSendTime = System.DateTime.Now;
			}
		}
	}

	/// <summary>
	/// Called by the reader for each tick on a socket. Reads at most one message and dispatches it,
	/// all under lockObject.
	/// </summary>
	public static void read (ClientSocket socket)
	{

		lock (lockObject) {
			// Ticks from a socket that has since been replaced or closed are ignored, so a late
			// read cannot act on an old connection.
			if (socket != Poller.socket) {
				return;
			}
		
			CommandData data;
			data = socket.ReadUTFStream ();

			// A null result or null command means no complete message was available, so nothing
			// happens this tick.
			if (data == null)
				return;

			string command = data.command;
		
			if (command == null)
				return;

			// "invalid session" is handled before decrypt and the list checks. It starts a fast
			// relogin and remembers the user id so the table can be rejoined afterwards.
			if (command.Equals ("invalid session")) {
				BRIVETO_MainMenu.exceptionMessage = command;
				Debug.Log (command);
				loginFastAttempt = 0;
				isLoginFast = true;
				disconnectedUser = brivetoMainMenu.sessionDetail.userId;
				brivetoMainMenu.loginFast ();
				return;
			}

			command = decrypt (command);

			writeCommandToFile (readCommand, command);

			string cmdData = null;
			// Routing: data commands get their payload. No-data commands continue with cmdData
			// null. Unknown commands flush the stream and stop; if the flush throws, the socket is
			// closed.
			if (dataCommands.Contains (command))
				cmdData = decrypt (data.data);
			else if (!noDataCommands.Contains (command)) {
				try {
					socket.serverStream.Flush ();
				} catch (Exception e) {
					Debug.Log ("Poller:Exception in flushing:" + e);
					closeSocket ();
				}
				return;
			}

			// The explicit-logoff flag is set, and a null fromStr tells loggedOff to replace the
			// reconnect screen with the duplicate-login popup.
			if (command.Equals ("duplicate session")) {
				Debug.Log (command);
				brivetoMainMenu.isExplicitLoggedOff = true;
				loggedOff (true, null, 0);
			} else if (command.Equals ("session timed out")) {
				BRIVETO_MainMenu.exceptionMessage = command;
				Debug.Log (command);
				loginFastAttempt = 0;
				isLoginFast = true;
				disconnectedUser = brivetoMainMenu.sessionDetail.userId;
				brivetoMainMenu.loginFast ();
			} else if ((command.Equals ("logged off"))
				|| (command.Equals ("shutdown"))) {
				Debug.Log ("on logged off:" + command);
				BRIVETO_MainMenu.guest.password = null;
				BRIVETO_MainMenu.guest.isLoggedIn = false;
				brivetoMainMenu.isExplicitLoggedOff = true;
				brivetoMainMenu.writeGuestObject ();
				if (command.Equals ("shutdown")) {
					loggedOff (true, string.Empty, 0);
					brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.notificationPopUp);
					brivetoMainMenu.previousMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.Login);
					brivetoMainMenu.notificationMessage = "Server is shutting down \n Will restart in few minutes";
				} else
					loggedOff (false, "logged off", 0);
			} else if (command.Equals ("poll ack")) {
				lastRequestTime = System.DateTime.Now;
				if (brivetoMainMenu.tableDetail != null) {
					if (((lastRequestTime - lastDataCommandTime).TotalSeconds > (brivetoMainMenu.gameState.duration / 1000f)) && dataCommands.Contains (lastValidDataCommand)) {
						sendMesg ("get table details", null);
					}
				}
				lastDataCommandTime = lastRequestTime;
			} else if (brivetoMainMenu.sessionDetail != null || command.Equals ("logged in") || command.Equals ("error") || command.Equals ("otp for registration sent") || command.Equals ("otp for reset pswd sent")) {
				if (dataCommands.Contains (command)) {
					if (cmdData == null || cmdData.Trim () == string.Empty) {
						BRIVETO_MainMenu.stopWaitAnimation ();
						return;
					}
				}
				processResponseData (command, cmdData);
				BRIVETO_MainMenu.stopWaitAnimation ();
			}
		}
	}

	/// <summary>
	/// Tears down the connection and client state. The socket is closed and the reader's scheduled
	/// run cancelled first, so no further message is processed. Session detail is then cleared, so
	/// sendMesg refuses session commands until a new login.
	/// </summary>
	public static void loggedOff (bool showMessage, string fromStr, int loginAttempt)
	{
		closeSocket ();
		brivetoMainMenu.resetInputStrings ();
		BRIVETO_MainMenu.loginAttempt = loginAttempt;
		reader.CancelInvoke ();
		BRIVETO_MainMenu.loggedIn = false;		
		brivetoMainMenu.gameState.thisPlayerSeatNo = 0;
		brivetoMainMenu.resetChat ();
		brivetoMainMenu.resetGameVariables ();
		brivetoMainMenu.resetLoginVariables ();
		BRIVETO_MainMenu.isReauthorizePublishPermission = false;
		Sound.stop ();
		BRIVETO_MainMenu.chipsInHandWhileJoiningTable = 0;
		brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.Login);
		
		brivetoMainMenu.sessionDetail = null;		
		// A pending Facebook login takes over immediately. No message is shown and the wait
		// animation is left to that login.
		if (isLoginWithFacebook) {
			BRIVETO_MainMenu.loginWithFacebook ();
			isLoginWithFacebook = false;
			return;
		}
		
		BRIVETO_MainMenu.stopWaitAnimation ();
		
		// Without showMessage, the player lands on the Login screen set just above.
		if (!showMessage)
			return;
		// At this point currentGUIMethod is Login, so the reconnect screen's back target is the
		// login screen. fromStr is appended to the connection message.
		brivetoMainMenu.previousMethod = brivetoMainMenu.currentGUIMethod;
		brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.reconnectScreen);
		brivetoMainMenu.notificationMessage = "Unable to connect to server\nPlease check your internet connectivity\n" + fromStr;

		// A null fromStr comes only from the "duplicate session" path, and selects the
		// duplicate-login popup instead of the reconnect screen.
		if (fromStr == null) {
			brivetoMainMenu.notificationMessageTitle = "DUPLICATE LOGIN!";
			brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.notificationPopUp);
			brivetoMainMenu.notificationMessage = "We have detected that you have logged into your account from another device or computer.  You can only be logged in one place at a time, therefore this connection is being stopped.";
		}
	}

	/// <summary>
	/// Applies one accepted server command to client state. Most cases parse the payload with
	/// MiniJSON into a dictionary, where JSON integers come back as long; hence the (long) and
	/// (int)(long) casts. They then update brivetoMainMenu fields or switch screens.
	/// </summary>
	public static void processResponseData (string command, string data)
	{
		// Recorded for every command reaching here, including no-data ones such as "game ended".
		// The poll-ack staleness check depends on these values.
		lastValidDataCommand = command;
		lastDataCommandTime = System.DateTime.Now;

		GameState gameState;
		int i, j;
		switch (command) {
	
		// Fast relogin finished. A new session is installed and the table the player was on is
		// rejoined.
		case "logged in fast":
			{
				isLoginFast = false;
				brivetoMainMenu.sessionDetail = SessionDetail.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				brivetoMainMenu.rejoinTable ();
				BRIVETO_MainMenu.exceptionMessage = command;
				brivetoMainMenu.notificationMessageTitle = null;
				brivetoMainMenu.notificationMessage = null;
				break;
			}
		// Full login. Guest data is reconciled, the guest record is saved, the first screen is
		// chosen, and background requests are fired. Any exception inside is shown through
		// displayException, which sends the player back towards Login.
		case "logged in":
			{
				isLoginWithFacebook = false;
				brivetoMainMenu.notificationMessageTitle = null;
				brivetoMainMenu.notificationMessage = null;
				try {
					brivetoMainMenu.resetInputStrings ();
					BRIVETO_MainMenu.stopWaitAnimation ();
					BRIVETO_MainMenu.loggedIn = true;
					json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
					brivetoMainMenu.sessionDetail = SessionDetail.fromJson (json);
					brivetoMainMenu.gameState.userId = brivetoMainMenu.sessionDetail.userId;
					brivetoMainMenu.editableText = string.Empty;
					brivetoMainMenu.isExplicitLoggedOff = false;
					// For a login without a Facebook id: if there is also no email, the stored
					// guest's email and the new user id are copied in. The guest record is then
					// rebuilt from loginDetail and marked logged in.
					if (BRIVETO_MainMenu.loginDetail.facebookId == null || BRIVETO_MainMenu.loginDetail.facebookId.Trim ().Equals (string.Empty)) {
						if (BRIVETO_MainMenu.loginDetail.brivetoEmailId == null || BRIVETO_MainMenu.loginDetail.brivetoEmailId.Trim ().Equals (string.Empty)) {
							if (BRIVETO_MainMenu.guest != null) {
								BRIVETO_MainMenu.loginDetail.brivetoEmailId = BRIVETO_MainMenu.guest.emailId;
								BRIVETO_MainMenu.guest.userId = brivetoMainMenu.sessionDetail.userId;
								BRIVETO_MainMenu.loginDetail.userId = brivetoMainMenu.sessionDetail.userId;
							}
						}
						BRIVETO_MainMenu.guest = new Guest (BRIVETO_MainMenu.loginDetail.name, BRIVETO_MainMenu.guest.userId, BRIVETO_MainMenu.loginDetail.brivetoEmailId, BRIVETO_MainMenu.loginDetail.brivetoPswd, BRIVETO_MainMenu.guest.lastLoginType, true);
					}
					// After a guest-type login, the email is cleared from loginDetail.
					if(BRIVETO_MainMenu.guest.lastLoginType.Equals(BRIVETO_MainMenu.guestLoginText)) {
						BRIVETO_MainMenu.loginDetail.brivetoEmailId = null;
					}
					BRIVETO_MainMenu.guest.isLoggedIn = true;
					brivetoMainMenu.writeGuestObject ();
					
					// A true newFacebookPopup flag goes straight to the lobby. Otherwise a
					// first-time login opens avatar selection, and any other login opens the
					// lobby.
					if (json.ContainsKey ("newFacebookPopup") && (bool)json ["newFacebookPopup"]) {
						brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateLobbyUI);
					} else if (brivetoMainMenu.sessionDetail.firstTimeLogin) {
						brivetoMainMenu.showAvatarSelectionScreen ();
					} else {
						brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateLobbyUI);
					}

					// An empty list replaces a null one before sendFacebookFriendList runs.
					if (BRIVETO_MainMenu.friendFacebookIdList.friends == null) {
						BRIVETO_MainMenu.friendFacebookIdList.friends = new List<string> ();
					}
										
					FlurryEvent.logEvent (FlurryEvent.LOGIN + BRIVETO_MainMenu.guest.lastLoginType);
					BRIVETO_MainMenu.sendFacebookFriendList ();
					brivetoMainMenu.updateDealerAvtarList ();
					brivetoMainMenu.resendPurchase ();
					//to rejoin last table on forced logged off
					if (disconnectedUser != null && disconnectedUser.Equals (brivetoMainMenu.sessionDetail.userId)) {
						TimeSpan diff = System.DateTime.Now - disconnectedTime;
						if (diff.TotalSeconds < (5 * 60)) {
							brivetoMainMenu.rejoinTable ();
						} else {
							disconnectedUser = null;
						}
					} else {
						disconnectedUser = null;
					}
				} catch (Exception e) {
					displayException ("Exception In Logged In:\n" + e);
				}
				break;
			}
		// Null fast or normal lists are replaced with empty ones so the popup can iterate them.
		// Both selection indexes are set to -1, meaning nothing is selected.
		case "table list":
			{
				BRIVETO_MainMenu.stopWaitAnimation ();
				brivetoMainMenu.tableList = TableList.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				if (brivetoMainMenu.tableList.fast == null) {
					brivetoMainMenu.tableList.fast = new List<Table> ();
				}
				if (brivetoMainMenu.tableList.normal == null) {
					brivetoMainMenu.tableList.normal = new List<Table> ();
				}
				brivetoMainMenu.previousMethod = brivetoMainMenu.currentGUIMethod;
				brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.DisplayTableListPopUp);
				brivetoMainMenu.selectedTabIndex = -1;
				brivetoMainMenu.selectedTableIndex = brivetoMainMenu.actualTableIndex = -1;
				break;
			}
		// Full snapshot of the table. It rebuilds seats, cards, pot and turn timer, and switches
		// to the gameplay UI when coming from the lobby, the table list or the online friends
		// screen.
		case "table details":
			{
				Sound.loadSoundClips();
				Sound.stop ();
				brivetoMainMenu.isPrivateTablePopUp = false;
				// On first arrival at a table, the dealer greets the player and the chip count is
				// recorded as the baseline for onChipsWonLoss. On a refresh, game variables are
				// reset but the same GameState instance is put back with the seat number cleared.
				if (brivetoMainMenu.tableDetail == null) {
					brivetoMainMenu.addToDealerChat (PhraseCategory.joinsTable.getPhrase (brivetoMainMenu.sessionDetail.dealerAvtarId), BRIVETO_MainMenu.DEALER_CHAT_TIME_EXTENDED);
					BRIVETO_MainMenu.chipsInHandWhileJoiningTable = brivetoMainMenu.sessionDetail.chipsInHand;
				} else {
					gameState = brivetoMainMenu.gameState;
					brivetoMainMenu.resetGameVariables ();
					gameState.thisPlayerSeatNo = 0;
					brivetoMainMenu.gameState = gameState;
				}
				brivetoMainMenu.vSliderValue = 0;
				BRIVETO_MainMenu.stopWaitAnimation ();
				// Delegate equality compares target and method, so a freshly constructed GUIMethod
				// equals the current one when both wrap the same screen method.
				if (brivetoMainMenu.currentGUIMethod == new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateLobbyUI)
				    || brivetoMainMenu.currentGUIMethod == new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.DisplayTableListPopUp) || brivetoMainMenu.currentGUIMethod == new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.drawOnlineFriends)) {
					brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateGamePlayUI);
				}
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				brivetoMainMenu.tableDetail = TableDetail.fromJson (json);
				updateSideShow (json);
				if (brivetoMainMenu.tableDetail != null) {
					// Cards already on the table are copied and their animation flags marked
					// complete, so they are drawn without replaying the deal.
					brivetoMainMenu.gameState.communityCards = new List<string> (brivetoMainMenu.tableDetail.communityCards);
					brivetoMainMenu.totalCardsOpen = brivetoMainMenu.gameState.communityCards.Count;
					for (i=0; i<brivetoMainMenu.totalCardsOpen; i++) {
						brivetoMainMenu.communityCardsAnimCompleted [i] = true;
					}
					brivetoMainMenu.allotSeats (brivetoMainMenu.tableDetail.players, false);
					brivetoMainMenu.gameState.totPot = brivetoMainMenu.tableDetail.pots;
					// curPlayerDuration is in milliseconds and one millisecond is 10,000 ticks.
					// Example: 15000 ms gives 150,000,000 ticks, so the turn ends 15 s from now.
					brivetoMainMenu.gameState.timeInterval = System.DateTime.Now.Add (new TimeSpan ((long)(brivetoMainMenu.tableDetail.curPlayerDuration * 10000)));
					brivetoMainMenu.gameState.duration = brivetoMainMenu.tableDetail.playInterval;
					brivetoMainMenu.gameState.nextTurnSeatNo = brivetoMainMenu.tableDetail.curPlayerSeatNo;
					if (brivetoMainMenu.tableDetail.curPlayerDuration > 0 && brivetoMainMenu.gameState.nextTurnSeatNo == brivetoMainMenu.gameState.thisPlayerSeatNo) {
						Sound.playTickTock ();
					}
				}
				// The seat number is restored by looking up the player's own user id in the
				// rebuilt seat map.
				if (brivetoMainMenu.gameState.playerSeatNo.ContainsKey (brivetoMainMenu.sessionDetail.userId)) {
					PhraseCategory.fiveSecsLeft.shown = false;
					brivetoMainMenu.gameState.thisPlayerSeatNo = brivetoMainMenu.gameState.playerSeatNo [brivetoMainMenu.sessionDetail.userId];
				}
				// A seat number from an accepted invitation is taken now at the table's minimum
				// buy-in, then cleared so it is only used once.
				if (BRIVETO_MainMenu.seatNumberInvitedOn > 0) {
					brivetoMainMenu.requestedSeatNumber = BRIVETO_MainMenu.seatNumberInvitedOn;
					brivetoMainMenu.takeSeat (brivetoMainMenu.tableDetail.table.minBuyIn);
					BRIVETO_MainMenu.seatNumberInvitedOn = 0;
				}
				// A casino number of -1 or below leaves the session's casino unchanged.
				if (brivetoMainMenu.tableDetail.table.casinoNo > -1)
					brivetoMainMenu.sessionDetail.casinoNo = brivetoMainMenu.tableDetail.table.casinoNo;
				brivetoMainMenu.StopCoroutine ("loadPokerFaces");
				brivetoMainMenu.StartCoroutine (brivetoMainMenu.loadPokerFaces ());

				// An invitation for the table just joined is discarded.
				if (BRIVETO_MainMenu.invitation != null && BRIVETO_MainMenu.invitation.table != null && BRIVETO_MainMenu.invitation.table.tableId == brivetoMainMenu.tableDetail.table.tableId)
					BRIVETO_MainMenu.invitation = null;
				break;
			}
		// Another user got the requested seat. allottedSeats (seat → player) and playerSeatNo
		// (user → seat) are kept in step: entries for the user or the seat are removed before both
		// Adds, so the Adds do not hit a duplicate key.
		case "seat not available":
			{
				BRIVETO_MainMenu.stopWaitAnimation ();
				newPlayer = Player.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				if (brivetoMainMenu.gameState.playerSeatNo.ContainsKey (newPlayer.userId)) {
					brivetoMainMenu.gameState.allottedSeats.Remove (newPlayer.seatNo);
					brivetoMainMenu.gameState.playerSeatNo.Remove (newPlayer.userId);
				}
				if (brivetoMainMenu.gameState.allottedSeats.ContainsKey (newPlayer.seatNo)) {
					brivetoMainMenu.gameState.playerSeatNo.Remove (brivetoMainMenu.gameState.allottedSeats [newPlayer.seatNo].userId);
					brivetoMainMenu.gameState.allottedSeats.Remove (newPlayer.seatNo);
				}
				brivetoMainMenu.gameState.allottedSeats.Add (newPlayer.seatNo, newPlayer);
				brivetoMainMenu.gameState.playerSeatNo.Add (newPlayer.userId, newPlayer.seatNo);
				brivetoMainMenu.addToPlayerChat (newPlayer.name + ": joined");
				newPlayer = null;
				brivetoMainMenu.previousMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateGamePlayUI);
				BRIVETO_MainMenu.isTakeSeatPopUp = false;
				brivetoMainMenu.notificationMessage = "Requested seat is taken by some other user";
				break;
			}
		case "wrong seat no":
			{
				BRIVETO_MainMenu.stopWaitAnimation ();
				BRIVETO_MainMenu.isTakeSeatPopUp = false;
				brivetoMainMenu.previousMethod = brivetoMainMenu.currentGUIMethod;
				brivetoMainMenu.notificationMessage = "Requested seat number does not exist";
				break;
			}
		// The player's own seat request succeeded. Chips are updated, and the dealer phrase
		// depends on whether the player must wait for the next hand.
		case "cur seat taken":
			{
				BRIVETO_MainMenu.stopWaitAnimation ();
				BRIVETO_MainMenu.isTakeSeatPopUp = false;
				CurSeatTaken curSeatTaken = CurSeatTaken.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				brivetoMainMenu.addCurrentPlayer (curSeatTaken);
				brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateGamePlayUI);
				brivetoMainMenu.sessionDetail.chipsInHand = curSeatTaken.chipsInHand;
				brivetoMainMenu.isChipsOnTableZero = false;				
				// Outside sit-and-go tables, more than two occupied seats means a hand may be
				// running, so the player waits. Example: three seats taken sets
				// waitingForNexthand.
				if (!brivetoMainMenu.tableDetail.table.isSitNgo && brivetoMainMenu.gameState.allottedSeats.Count > 2) {
					brivetoMainMenu.waitingForNexthand = true;
					brivetoMainMenu.waitStart = Time.time;
				}
				if (brivetoMainMenu.waitingForNexthand) {
					brivetoMainMenu.addToDealerChat (PhraseCategory.takesSeatWhenHandIsInPlay.getPhrase (brivetoMainMenu.sessionDetail.dealerAvtarId), BRIVETO_MainMenu.DEALER_CHAT_TIME_EXTENDED);
				} else {
					brivetoMainMenu.addToDealerChat (PhraseCategory.takesSeatAndDoesntHaveToWait.getPhrase (brivetoMainMenu.sessionDetail.dealerAvtarId), BRIVETO_MainMenu.DEALER_CHAT_TIME_EXTENDED);
				}
				brivetoMainMenu.addToPlayerChat (BRIVETO_MainMenu.limitName (brivetoMainMenu.gameState.allottedSeats [curSeatTaken.seatNo].name, BRIVETO_MainMenu.MAX_NAME_LENGTH) + ": joined");
				if (BRIVETO_MainMenu.invitation != null && BRIVETO_MainMenu.invitation.table != null && BRIVETO_MainMenu.invitation.table.tableId == brivetoMainMenu.tableDetail.table.tableId)
					BRIVETO_MainMenu.invitation = null;
				break;
			}
		// Another player sat down. The two seat maps are cleared of the user and the seat,
		// re-added in step, and the new face loaded.
		case "seat taken":
			{
				BRIVETO_MainMenu.stopWaitAnimation ();
				newPlayer = Player.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				if (brivetoMainMenu.gameState.playerSeatNo.ContainsKey (newPlayer.userId)) {
					brivetoMainMenu.gameState.allottedSeats.Remove (newPlayer.seatNo);
					brivetoMainMenu.gameState.playerSeatNo.Remove (newPlayer.userId);
				}
				if (brivetoMainMenu.gameState.allottedSeats.ContainsKey (newPlayer.seatNo)) {					
					brivetoMainMenu.gameState.playerSeatNo.Remove (brivetoMainMenu.gameState.allottedSeats [newPlayer.seatNo].userId);
					brivetoMainMenu.gameState.allottedSeats.Remove (newPlayer.seatNo);
				}
				brivetoMainMenu.gameState.allottedSeats.Add (newPlayer.seatNo, newPlayer);
				brivetoMainMenu.gameState.playerSeatNo.Add (newPlayer.userId, newPlayer.seatNo);
				brivetoMainMenu.addToPlayerChat (BRIVETO_MainMenu.limitName(newPlayer.name, BRIVETO_MainMenu.MAX_NAME_LENGTH) + ": joined");
				brivetoMainMenu.StartCoroutine (brivetoMainMenu.updatePokerFace (newPlayer.seatNo));
				newPlayer = null;
				break;
			}
		// The player left their own seat. Chips come from the server, and the tournament placing
		// is announced if the seat was known. Both seat maps lose the entry, and the session's
		// win/loss is reported.
		case "cur seat left":
			{
				BRIVETO_MainMenu.stopWaitAnimation ();
				brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateGamePlayUI);
				CurSeatLeft curSeatLeft = CurSeatLeft.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				BRIVETO_MainMenu.isTakeSeatPopUp = false;
				brivetoMainMenu.isChipsOnTableZero = false;
				brivetoMainMenu.sessionDetail.chipsInHand = curSeatLeft.chipsInHand;
				keyExist = brivetoMainMenu.gameState.allottedSeats.ContainsKey (curSeatLeft.seatNo);
				if (curSeatLeft.tournamentPosition > 0 && keyExist) {
					brivetoMainMenu.addToDealerChat (BRIVETO_MainMenu.limitName (brivetoMainMenu.gameState.allottedSeats [curSeatLeft.seatNo].name, BRIVETO_MainMenu.MAX_NAME_LENGTH) + " got " + formatPositionMessage (curSeatLeft.tournamentPosition) + " position in tournament", BRIVETO_MainMenu.DEALER_CHAT_TIME);
				}
				if (keyExist) {
					brivetoMainMenu.addToDealerChat (brivetoMainMenu.sessionDetail.name + " left the seat", BRIVETO_MainMenu.DEALER_CHAT_TIME_EXTENDED);
					Sound.playSeatLeft ();
				}
				brivetoMainMenu.raiseBar = false;
				brivetoMainMenu.gameState.thisPlayerSeatNo = 0;
				if (keyExist) {
					brivetoMainMenu.gameState.playerSeatNo.Remove (brivetoMainMenu.gameState.allottedSeats [curSeatLeft.seatNo].userId);
					brivetoMainMenu.gameState.allottedSeats.Remove (curSeatLeft.seatNo);
				}
				brivetoMainMenu.requestedSeatNumber = 0;
				onChipsWonLoss ();
				break;
			}
		// Another player left. The user entry is removed whenever present, but the seat entry and
		// its announcement only if the seat is known.
		case "seat left":
			{
				BRIVETO_MainMenu.stopWaitAnimation ();
				brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateGamePlayUI);
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				SeatLeft seatLeft = SeatLeft.fromJson (json);
				updateSideShow (json);
				keyExist = brivetoMainMenu.gameState.allottedSeats.ContainsKey (seatLeft.seatNo);
				if (seatLeft.tournamentPosition > 0 && keyExist) {
					brivetoMainMenu.addToDealerChat (BRIVETO_MainMenu.limitName (brivetoMainMenu.gameState.allottedSeats [seatLeft.seatNo].name, BRIVETO_MainMenu.MAX_NAME_LENGTH) + " got " + formatPositionMessage (seatLeft.tournamentPosition) + " position in tournament", BRIVETO_MainMenu.DEALER_CHAT_TIME);
				}
				if (brivetoMainMenu.gameState.playerSeatNo.ContainsKey (seatLeft.userId)) {
					brivetoMainMenu.gameState.playerSeatNo.Remove (seatLeft.userId);
				}
				if (keyExist) {
					brivetoMainMenu.addToDealerChat (BRIVETO_MainMenu.limitName (brivetoMainMenu.gameState.allottedSeats [seatLeft.seatNo].name, BRIVETO_MainMenu.MAX_NAME_LENGTH) + " left the seat", BRIVETO_MainMenu.DEALER_CHAT_TIME_EXTENDED);
					Sound.playSeatLeft ();
					brivetoMainMenu.gameState.allottedSeats.Remove (seatLeft.seatNo);
				}
				break;
			}
		// When a table change is in progress, the method returns after unloading sounds so the
		// table state is kept. Otherwise table data is cleared, the lobby is shown, and chips and
		// win/loss are updated.
		case "cur table left":
			{
				Sound.unLoadSoundClips ();
				if (BRIVETO_MainMenu.isChangeTable)
					return;
				brivetoMainMenu.tableDetail = null;
				BRIVETO_MainMenu.newAccomplishments = null;
				brivetoMainMenu.newBuddy = null;
				onTableLeft();
				brivetoMainMenu.sessionDetail.chipsInHand = (long)((Dictionary<string, object>)MiniJSON.Json.Deserialize(data))["chipsInHand"];
				onChipsWonLoss ();
				break;
			}
		// A new hand: per-hand state is reset, seats reassigned, and the dealt cards stored on the
		// player's own seat if they are seated.
		case "new game":
			{
				brivetoMainMenu.waitingForNexthand = false;
				brivetoMainMenu.resetGameVariables ();
				NewGame newGame = NewGame.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);				
				brivetoMainMenu.gameState.handStrength = newGame.handStrength;
				brivetoMainMenu.gameState.dealerSeatNo = newGame.dealerSeatNo;
				brivetoMainMenu.tableDetail.table.tournamentStarted = newGame.tournamentStarted;
				brivetoMainMenu.allotSeats (newGame.players, true);
				brivetoMainMenu.formatMessage (command, null);
				if (brivetoMainMenu.gameState.allottedSeats.ContainsKey (brivetoMainMenu.gameState.thisPlayerSeatNo)) {
					brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.thisPlayerSeatNo].hand = newGame.playerHand;
				}
				brivetoMainMenu.gameState.timeInterval = System.DateTime.Now;
				sendConfirmation (command);
				newGame = null;
				break;
			}
		// A turn moved on. The player's chips are updated only while seated (seat number above 0),
		// the previous action is announced, and the tick sound plays when it is the player's turn.
		case "next turn":
			{
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				NextTurn nextTurn = NextTurn.fromJson (json);
				updateSideShow (json);
				if (brivetoMainMenu.gameState.thisPlayerSeatNo > 0)
					brivetoMainMenu.sessionDetail.chipsInHand = nextTurn.curPlayerChipsInHand;
				brivetoMainMenu.gameState.handStrength = nextTurn.handStrength;
				brivetoMainMenu.gameState.dealerSeatNo = nextTurn.dealerSeatNo;
				brivetoMainMenu.updateOnNextTurn (nextTurn);
				brivetoMainMenu.raiseBar = false;
				if (nextTurn.prevPlayer != null) {
					brivetoMainMenu.formatMessage (nextTurn.prevPlayer.lastActionDesc, nextTurn.prevPlayer.name);
				}
				sendConfirmation (command);
				if (brivetoMainMenu.gameState.nextTurnSeatNo == brivetoMainMenu.gameState.thisPlayerSeatNo) {
					Sound.playTickTock ();
				}
				// When no side show accompanies the turn, the previous player's action becomes a
				// dealer line. An unrecognised action leaves just the name.
				if (nextTurn.prevPlayer != null && nextTurn.sideShow == null) {
					string dealerMessage = nextTurn.prevPlayer.name;
					string dealerLastAction = nextTurn.prevPlayer.lastActionDesc;
					if (dealerLastAction != null) {
						switch (dealerLastAction) {
						case "fold":
						case "packed":
							dealerMessage += " has packed";
							Sound.playPacked ();
							break;
						case "chaal":
							dealerMessage = "It's " + dealerMessage + "'s chaal";
							break;
						case "double":
							dealerMessage += " is going for 2x";
							break;
						case "side show":
							dealerMessage += " is asking for side show";
							break;
						case "show":
							dealerMessage += "'s show";
							break;
						}
					}
					brivetoMainMenu.addToDealerChat (dealerMessage, BRIVETO_MainMenu.DEALER_CHAT_TIME);
				}
				break;
			}
		// Stores the result and shows it. If the last community card animation has not finished,
		// its timer restarts now.
		case "game won":
			{
				Debug.Log (command + ":" + data);
				Sound.stop ();
				brivetoMainMenu.potNumber = 0;
				// The flag array's last element stands for the final community card.
				if (!brivetoMainMenu.communityCardsAnimCompleted [brivetoMainMenu.communityCardsAnimCompleted.Length - 1])
					brivetoMainMenu.animationInterval = Time.time;
				brivetoMainMenu.gameWon = GameWon.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				brivetoMainMenu.raiseBar = false;
				brivetoMainMenu.gameState.dealerSeatNo = brivetoMainMenu.gameWon.dealerSeatNo;
				brivetoMainMenu.gameState.communityCards = brivetoMainMenu.gameWon.communityCards;
				brivetoMainMenu.allotSeats (brivetoMainMenu.gameWon.players, false);
				brivetoMainMenu.gameState.timeInterval = System.DateTime.Now;
				brivetoMainMenu.gameState.totPot = brivetoMainMenu.gameWon.potAmts;
				brivetoMainMenu.gameState.totPotAmt = brivetoMainMenu.gameWon.totPotAmt;
				PhraseCategory.resetShownFlag ();
				sendConfirmation (command);
				break;
			}
		// Builds a fresh GameState that keeps only user id, seat, seat maps, play duration and
		// pending buddy requests. Every seated player's per-hand fields are then cleared.
		case "tournament over":
		case "game ended":
			{
				Sound.stop ();
				brivetoMainMenu.tableDetail.table.tournamentStarted = false;
				float duration = brivetoMainMenu.gameState.duration;
				brivetoMainMenu.gameWon = null;
				GameState tmpState = brivetoMainMenu.gameState;				
				brivetoMainMenu.gameState = null;
				brivetoMainMenu.potWinner = null;
				brivetoMainMenu.gameState = new GameState ();
				brivetoMainMenu.gameState.userId = tmpState.userId;
				brivetoMainMenu.gameState.thisPlayerSeatNo = tmpState.thisPlayerSeatNo;
				brivetoMainMenu.gameState.allottedSeats = tmpState.allottedSeats;
				brivetoMainMenu.gameState.playerSeatNo = tmpState.playerSeatNo;
				brivetoMainMenu.gameState.duration = duration;
				brivetoMainMenu.gameState.buddyRequests = tmpState.buddyRequests;
				// The seat dictionary is rebuilt keyed by each player's own seatNo.
				Dictionary<int, Player> players = new Dictionary<int, Player> ();
				foreach (Player player in brivetoMainMenu.gameState.allottedSeats.Values) {
					player.active = false;
					player.lastActionDesc = null;
					player.noOfCardsInHand = 0;
					player.hand = null;
					player.chipsInPot = 0;
					player.folded = false;
					players.Add (player.seatNo, player);
				}
				brivetoMainMenu.gameState.allottedSeats = players;
				players = null;
				tmpState = null;
				brivetoMainMenu.gameState.timeInterval = System.DateTime.Now;
				break;
			}
		case "not enough chips":
			{
				break;
			}
		// Closes the take-seat popup and tells the player how many chips the table asks for
		// against how many they hold.
		case "chips not available":
			{
				BRIVETO_MainMenu.isTakeSeatPopUp = false;
				BRIVETO_MainMenu.stopWaitAnimation ();
				ChipsNotAvailable chipsNotAvailable = ChipsNotAvailable.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				brivetoMainMenu.previousMethod = brivetoMainMenu.currentGUIMethod;
				brivetoMainMenu.notificationMessageTitle = BRIVETO_MainMenu.INSUFFICIENT_CHIPS;
				brivetoMainMenu.notificationMessage = "Unfortunately this table requires a minimum bet of " + chipsNotAvailable.chipsAskedFor + " chips and you currently have " + chipsNotAvailable.chipsInHand + " chips.\n\n Please click \"Ok\" and then go back to the list of tables to choose a different table to play at!";
				chipsNotAvailable = null;
				break;
			}
		// Applied only when the seat belongs to this user. The seat must exist in allottedSeats.
		case "cur chips added":
			{
				CurChipsAdded curChipsAdded = CurChipsAdded.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				if ((brivetoMainMenu.gameState.allottedSeats [curChipsAdded.seatNo].userId) == brivetoMainMenu.sessionDetail.userId) {
					brivetoMainMenu.gameState.allottedSeats [curChipsAdded.seatNo].chipsOnTable = curChipsAdded.chipsOnTable;
					brivetoMainMenu.gameState.allottedSeats [curChipsAdded.seatNo].chipsInhand = curChipsAdded.chipsInHand;
				}
				break;
			}
		// An avatar id of -1 switches the player's face to the Facebook image. The own seat is
		// updated too when the player is seated.
		case "player avtar set":
			{
				brivetoMainMenu.sessionDetail.playerAvtarId = (int)(((long)((Dictionary<string, object>)MiniJSON.Json.Deserialize(data))["avtarId"]));
				if (brivetoMainMenu.gameState != null && brivetoMainMenu.gameState.playerSeatNo != null && brivetoMainMenu.gameState.playerSeatNo.ContainsKey(brivetoMainMenu.sessionDetail.userId))
					brivetoMainMenu.gameState.allottedSeats[brivetoMainMenu.gameState.playerSeatNo[brivetoMainMenu.sessionDetail.userId]].playerAvtarId = brivetoMainMenu.sessionDetail.playerAvtarId;
				if (brivetoMainMenu.sessionDetail.playerAvtarId == -1)
					Setting.isFacebookImage = true;
				else
					Setting.isFacebookImage = false;
				brivetoMainMenu.updateDefaultPokerFace();
				break;
			}
		case "dealer avtar set":
			{
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				brivetoMainMenu.setDealerAvatar ((int)(long)json ["avtarId"]);
                PushNotification.changeAvatarGender(BRIVETO_MainMenu.pushNotificationUserId, BRIVETO_MainMenu.getDealerAvatarGender(brivetoMainMenu.sessionDetail.dealerAvtarId));
				break;
			}
		// Refreshes the face of a seated player whose seat and user id both match, and of the same
		// user in the online buddy list.
		case "player avtar changed":
			{
				ChangedPlayerAvatar changedPlayerAvatar = ChangedPlayerAvatar.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				if (changedPlayerAvatar.seatNo > 0 && brivetoMainMenu.gameState.allottedSeats.ContainsKey(changedPlayerAvatar.seatNo) && changedPlayerAvatar.userId == brivetoMainMenu.gameState.allottedSeats[changedPlayerAvatar.seatNo].userId) {
					brivetoMainMenu.gameState.allottedSeats [changedPlayerAvatar.seatNo].playerAvtarId = changedPlayerAvatar.avtarId;
					brivetoMainMenu.StartCoroutine (brivetoMainMenu.loadBuddyPokerFace (brivetoMainMenu.gameState.allottedSeats [changedPlayerAvatar.seatNo].userId, brivetoMainMenu.gameState.allottedSeats [changedPlayerAvatar.seatNo].playerAvtarId, brivetoMainMenu.gameState.allottedSeats [changedPlayerAvatar.seatNo].facebookId));
				}
				if (brivetoMainMenu.onlineBuddies.ContainsKey (changedPlayerAvatar.userId)) {
					brivetoMainMenu.onlineBuddies [changedPlayerAvatar.userId].playerAvtarId = changedPlayerAvatar.avtarId;
					brivetoMainMenu.StartCoroutine (brivetoMainMenu.loadBuddyPokerFace (brivetoMainMenu.onlineBuddies [changedPlayerAvatar.userId].userId, brivetoMainMenu.onlineBuddies [changedPlayerAvatar.userId].playerAvtarId, brivetoMainMenu.onlineBuddies [changedPlayerAvatar.userId].facebookId));
				}
				break;
			}
		// The player's table chips ran out. The take-seat popup opens for the same seat so chips
		// can be added.
		case "chips zero":
			{
				brivetoMainMenu.isChipsOnTableZero = true;
				BRIVETO_MainMenu.isTakeSeatPopUp = true;
				brivetoMainMenu.requestedSeatNumber = brivetoMainMenu.gameState.thisPlayerSeatNo;
				brivetoMainMenu.sessionDetail.chipsInHand = (long)((Dictionary<string, object>)MiniJSON.Json.Deserialize(data))["chipsInHand"];
				break;
			}
		// Counts only the player's own messages. Once the count passes 10, every further incoming
		// message adds the dealer phrase. Example: the 11th own message is the first to trigger
		// it.
		case "mesg recvd":
			{
				MessageRecieved messageRecieved = MessageRecieved.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				if (messageRecieved.userId.Equals (brivetoMainMenu.sessionDetail.userId))
					brivetoMainMenu.speakInChatCount++;
				if (brivetoMainMenu.speakInChatCount > 10)
					brivetoMainMenu.addToDealerChat (PhraseCategory.speak10orMoreTimes.getPhrase (brivetoMainMenu.sessionDetail.dealerAvtarId), BRIVETO_MainMenu.DEALER_CHAT_TIME_EXTENDED);
				if(Setting.chatBubble)
					brivetoMainMenu.updateRecievedMessage (messageRecieved);
				break;
			}
		// The payload is logged, and actionOnError decides the reaction from the error code.
		case "error":
			{
				Debug.Log (data);
				BRIVETO_MainMenu.stopWaitAnimation ();
				actionOnError (Error.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>));
				break;
			}
		// The chip-gift request is sent before the list is checked, so it goes out even when
		// nobody is online. A non-empty list replaces the online buddies completely.
		case "friends online":
			{
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
                sendMesg ("get buddies chip gift sent", null);
				if (!json.ContainsKey ("friendsOnline") || (json ["friendsOnline"] == null)) {
					return;
				}
				
				int count = ((List<object>)json ["friendsOnline"]).Count;
				brivetoMainMenu.onlineBuddies.Clear ();
				
				for (i=0; i<count; i++) {
					OnlineFriend onlineBuddy = OnlineFriend.fromJson (((List<object>)json ["friendsOnline"]) [i] as Dictionary<string, object>);
					brivetoMainMenu.onlineBuddies.Add (onlineBuddy.userId, onlineBuddy);
				}
				
				break;
			}
        // Triggers the registered-friends request, then records each user id that has already
        // received a chip gift.
        case "buddies chip gift sent": 
			{
				brivetoMainMenu.getRegisteredFriend ();
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;				
				foreach (object o in (List<object>)json["userIds"]) {					
					brivetoMainMenu.chipGiftRecievedUserIds.Add ((string)o);
				}
				break;
			}
        case "chip gift sent" :
			{
				brivetoMainMenu.chipGiftRecievedUserIds.Add ((string)(MiniJSON.Json.Deserialize (data) as Dictionary<string, object>) ["toUserId"]);
				break;
			}
        // The feed id arrives as a string. Only the first matching feed is removed.
        case "buddy feed deleted":
			{
				long feedId = Convert.ToInt64 ((string)(MiniJSON.Json.Deserialize (data) as Dictionary<string, object>) ["feedId"]);
				for (i=0; i < brivetoMainMenu.buddyFeeds.Count; i++) {
					if (brivetoMainMenu.buddyFeeds [i].feedId == feedId) {
						brivetoMainMenu.buddyFeeds.RemoveAt (i);
						break;
					}
				}
				break;
			}
        // Inserts or replaces the buddy so the entry carries the new table location.
        case "buddy joined table":
            {
                //update the buddy location
                OnlineFriend buddy = OnlineFriend.fromJson(MiniJSON.Json.Deserialize(data) as Dictionary<string, object>);
                if (brivetoMainMenu.onlineBuddies.ContainsKey(buddy.userId))
                {
                    brivetoMainMenu.onlineBuddies[buddy.userId] = buddy;
                }
                else
                {
                    brivetoMainMenu.onlineBuddies.Add(buddy.userId, buddy);
                }
                break;
            }
        // Inserts or replaces the buddy with its table cleared.
        case "buddy left table":
            {
                //update the buddy location to null
				OnlineFriend onlineBuddy = OnlineFriend.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
                onlineBuddy.table = null;
                if (brivetoMainMenu.onlineBuddies.ContainsKey(onlineBuddy.userId))
                {
                    brivetoMainMenu.onlineBuddies[onlineBuddy.userId] = onlineBuddy;
                }
                else
                {
                    brivetoMainMenu.onlineBuddies.Add(onlineBuddy.userId, onlineBuddy);
                }
                break;
            }
		// A logoff for a buddy not in the list is ignored.
		case "buddy logged off":
			{
				//remove buddy from list
				userId = (string)((Dictionary<string, object>)MiniJSON.Json.Deserialize(data))["userId"];
				if(brivetoMainMenu.onlineBuddies.ContainsKey(userId)) {
					brivetoMainMenu.onlineBuddies.Remove(userId);
				}				
				break;
			}
		// Remove followed by Add acts as an upsert, so a repeated login does not throw.
		case "buddy logged in":
			{
				//add buddy to list
				OnlineFriend onlineBuddy = OnlineFriend.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				if(brivetoMainMenu.onlineBuddies.ContainsKey(onlineBuddy.userId)) {
					brivetoMainMenu.onlineBuddies.Remove(onlineBuddy.userId);
				}		
				brivetoMainMenu.onlineBuddies.Add(onlineBuddy.userId, onlineBuddy);
				break;
			}
		// Level-ups are shown only on the gameplay screen and dropped otherwise.
		case "level unlocked":
			{
				if(brivetoMainMenu.currentGUIMethod != new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateGamePlayUI))
					return;
				brivetoMainMenu.updateLevel (LevelUnlocked.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>));
				Sound.playIngameRequest ();
				break;
			}
		case "new high score":
			{
				brivetoMainMenu.sessionDetail.highestWin = (long)((Dictionary<string, object>)MiniJSON.Json.Deserialize(data))["biggestPotWon"];
				break;
			}
		// Only shown on the gameplay screen. The receive time starts the achievement display.
		case "new accomplishments":
			{
				if(brivetoMainMenu.currentGUIMethod != new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateGamePlayUI))
					return;
				BRIVETO_MainMenu.newAccomplishments = NewAccomplishments.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				BRIVETO_MainMenu.achievementRecievedTime = Time.time;
				Sound.playNewAchievement ();
				brivetoMainMenu.addToDealerChat (PhraseCategory.newAchievement.getPhrase (brivetoMainMenu.sessionDetail.dealerAvtarId), BRIVETO_MainMenu.DEALER_CHAT_TIME_EXTENDED);
				break;
			}
		case "accomplishments":
			{
				brivetoMainMenu.accomplishments = Accomplishments.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				brivetoMainMenu.showAcievementList ();
				break;
			}
		// The buddy-feed screen opens before the payload is checked. A missing feeds list leaves
		// the previous buddyFeeds in place.
		case "buddy feeds":
			{
				BRIVETO_MainMenu.stopWaitAnimation ();
				brivetoMainMenu.pokerFaces.Clear ();
				brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.createChipGiftBuddyFeedUI);
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				if (!json.ContainsKey ("feeds") || (json ["feeds"] == null)) {
					return;
				}
				brivetoMainMenu.buddyFeeds = new List<BuddyFeed> ();
				int count = ((List<object>)json ["feeds"]).Count;
				for (i=0; i<count; i++) {
					brivetoMainMenu.buddyFeeds.Add (BuddyFeed.fromJson (((List<object>)json ["feeds"]) [i] as Dictionary<string, object>));
				}
				
				break;
			}
		// The sender's chips are updated when the sender is this user. Each recipient seated at
		// the table gets the new gift list and a dealer announcement.
		case "gift received":
			{
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				
				if (json == null) {
					return;
				}
				GiftRecieved giftRecieved = GiftRecieved.fromJson (json);
				if (giftRecieved.fromUserId == brivetoMainMenu.sessionDetail.userId) {
					brivetoMainMenu.sessionDetail.chipsInHand = (long)json ["fromUserChipsInHand"];
				}
				foreach (UserGift userGift in giftRecieved.userGifts) {
					if (brivetoMainMenu.gameState.playerSeatNo.ContainsKey (userGift.userId)) {
						brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.playerSeatNo [userGift.userId]].gifts = userGift.gifts;
						brivetoMainMenu.addToDealerChat (BRIVETO_MainMenu.limitName (giftRecieved.fromUserName, BRIVETO_MainMenu.MAX_NAME_LENGTH) + " sent " + brivetoMainMenu.gifts [giftRecieved.giftId].name + " to " + brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.playerSeatNo [userGift.userId]].name, BRIVETO_MainMenu.DEALER_CHAT_TIME);
					}
				}
				break;
			}
		// Buddy requests are queued only while on the gameplay screen. The list is created on
		// first use.
		case "buddy request":
			{
				if(brivetoMainMenu.currentGUIMethod != new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateGamePlayUI))
					return;
				Debug.Log (data);
				if (brivetoMainMenu.gameState.buddyRequests == null)
					brivetoMainMenu.gameState.buddyRequests = new List<NewBuddy> ();
				buddy = NewBuddy.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);				
				brivetoMainMenu.gameState.buddyRequests.Add (buddy);
				Sound.playIngameRequest ();
				break;
			}
        case "buddy rejected":
            {
                break;
            }
        // The new buddy is shown on the gameplay screen. Both buddy maps have any old entry
        // replaced, with the table set to the current one when at a table.
        case "buddy accepted":
            {
                Player player = Player.fromJson(MiniJSON.Json.Deserialize(data) as Dictionary<string, object>);
                if (brivetoMainMenu.currentGUIMethod == new BRIVETO_MainMenu.GUIMethod(brivetoMainMenu.CreateGamePlayUI)) {
                    brivetoMainMenu.newBuddy = new NewBuddy(player.userId, player.name);
                    brivetoMainMenu.newBuddyTimeStart = Time.time;
                }
                if (brivetoMainMenu.onlineBuddies.ContainsKey(player.userId))
                    brivetoMainMenu.onlineBuddies.Remove(player.userId);
                if (brivetoMainMenu.registeredFriend.ContainsKey(player.userId))
                    brivetoMainMenu.registeredFriend.Remove(player.userId);
                brivetoMainMenu.onlineBuddies.Add(player.userId, new OnlineFriend(player.userId, player.name, player.profilePicture, player.playerAvtarId, brivetoMainMenu.tableDetail != null ? brivetoMainMenu.tableDetail.table : null));
                brivetoMainMenu.registeredFriend.Add(player.userId, new Buddy(player.userId, player.name, player.chipsInhand, player.playerAvtarId, player.facebookId));
                break;
            }
		case "gifts":
			{
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				
				if (!json.ContainsKey ("gifts") || (json ["gifts"] == null)) {
					return;
				}
				int[] giftIds = new int[((List<object>)json["gifts"]).Count];
				for(j=0; j<giftIds.Length; j++){
					giftIds[j] = (int)(long) ((List<object>)json["gifts"])[j];
				}
				break;
			}
		// The chip-gift list is created on first use.
		case "new chip gift":
			{
				NewChipGift newChipGift = NewChipGift.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				brivetoMainMenu.sessionDetail.newChipGifts = newChipGift.newChipGifts;
				if (brivetoMainMenu.chipGift == null)
					brivetoMainMenu.chipGift = new List<ChipGift> ();
				brivetoMainMenu.chipGift.Add (newChipGift.chipGift);
				break;
			}
		// Only the first gift with the accepted id is marked.
		case "chip gift accepted":
			{
				ChipGiftAccepted chipGiftAccepted = ChipGiftAccepted.fromJson (MiniJSON.Json.Deserialize (data) as Dictionary<string, object>);
				brivetoMainMenu.sessionDetail.chipsInHand = chipGiftAccepted.chipsInHand;
				brivetoMainMenu.sessionDetail.newChipGifts = chipGiftAccepted.newChipGifts;
				for (i=0; i<brivetoMainMenu.chipGift.Count; i++) {
					if (brivetoMainMenu.chipGift [i].chipGiftId == chipGiftAccepted.chipGiftId) {
						brivetoMainMenu.chipGift [i].accepted = true;
						break;
					}
				}
				break;
			}
		// Opens the chip-gift screen before the payload check. A missing list keeps the previous
		// chipGift.
		case "chip gifts":
			{
				brivetoMainMenu.pokerFaces.Clear ();
				brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.createChipGiftBuddyFeedUI);
				BRIVETO_MainMenu.stopWaitAnimation ();
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				if (!json.ContainsKey ("chipGifts") || (json ["chipGifts"] == null)) {
					return;
				}
				brivetoMainMenu.chipGift = new List<ChipGift> ();
				
				for (i=0; i<((List<object>)json["chipGifts"]).Count; i++) {
					brivetoMainMenu.chipGift.Add (ChipGift.fromJson (((List<object>)json["chipGifts"]) [i] as Dictionary<string, object>));
				}
				break;
			}
		// The same payload fills both boards. A missing key yields an empty list rather than null.
		case "leader board":
			{
				brivetoMainMenu.pokerFaces.Clear ();
				brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.createLeaderboardUI);
				BRIVETO_MainMenu.stopWaitAnimation ();
				Debug.Log(command + "\n" + data);
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				BRIVETO_MainMenu.leaderBoard = null;
                BRIVETO_MainMenu.leaderBoard = SaveAndProccesLeaderBoardData("leaderBoard", json);
                BRIVETO_MainMenu.globalLeaderBoard = null;
                BRIVETO_MainMenu.globalLeaderBoard = SaveAndProccesLeaderBoardData("globalLeaderBoard", json);
				FlurryEvent.windowName = FlurryEvent.LEADERBOARD_SCREEN;
				BRIVETO_MainMenu.onLeaderboardSelected ();
				break;
			}
        // A non-empty list replaces the registered friends completely.
        case "registered friends":
            {
                BRIVETO_MainMenu.stopWaitAnimation();
                json = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
                if (!json.ContainsKey("friends") || (json["friends"] == null))
                {
                    return;
                }
                brivetoMainMenu.registeredFriend.Clear();
                for (i = 0; i < ((List<object>)json["friends"]).Count; i++)
                {
                    Buddy friend = Buddy.fromJson(((List<object>)json["friends"])[i] as Dictionary<string, object>);
                    brivetoMainMenu.registeredFriend.Add(friend.userId, friend);
                }
                break;
            }
        // Opens the invite popup before the payload check. A missing list leaves
        // registeredFacebookIds as it was.
        case "registered facebook friends":
            {
                brivetoMainMenu.initFriendFaces();
                brivetoMainMenu.previousMethod = brivetoMainMenu.currentGUIMethod;
                brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod(brivetoMainMenu.InviteBuddiesPopUp);
                BRIVETO_MainMenu.stopWaitAnimation();
                json = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
                if (!json.ContainsKey("facebookIds") || (json["facebookIds"] == null))
                {
                    return;
                }
                brivetoMainMenu.registeredFacebookIds = new List<string>();
                for (i = 0; i < ((List<object>)json["facebookIds"]).Count; i++)
                {
                    brivetoMainMenu.registeredFacebookIds.Add((string)((List<object>)json["facebookIds"])[i]);
                }
                break;
            }
        // Packages are rebuilt and the purchase screen is assigned only when the list is present.
        case "chip packages":
            {
                brivetoMainMenu.previousMethod = brivetoMainMenu.currentGUIMethod;
                BRIVETO_MainMenu.stopWaitAnimation();
                json = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
                if (!json.ContainsKey("chipPackages") || (json["chipPackages"] == null))
                {
                    return;
                }
                brivetoMainMenu.chipsPackages = new List<ChipsPackage>();
                for (i = 0; i < ((List<object>)json["chipPackages"]).Count; i++)
                {
                    brivetoMainMenu.chipsPackages.Add(ChipsPackage.fromJson(((List<object>)json["chipPackages"])[i] as Dictionary<string, object>));
                }
                brivetoMainMenu.assignPurchaseScreen();
                break;
            }
        // The stored pending purchase is matched to the confirmation by purchase time. Only a
        // match updates avatars and deletes the stored record. Chips are taken from the
        // confirmation either way.
        case "confirmed purchase":
            {
                ConfirmPurchase confirmPurchase = ConfirmPurchase.fromJson(MiniJSON.Json.Deserialize(data) as Dictionary<string, object>);
                PurchasedDetail purchasedDetail = PurchasedDetail.fromJson(MiniJSON.Json.Deserialize(PlayerPrefs.GetString(BRIVETO_MainMenu.purchaseKey)) as Dictionary<string, object>);
                if (purchasedDetail.purchaseTimeMillis == confirmPurchase.purchaseTimeMillis)
                {
                    brivetoMainMenu.sessionDetail.avtarsPurchased = confirmPurchase.avtarsPurchased;
                    brivetoMainMenu.deletePurchase();
                    brivetoMainMenu.updateDealerAvtarList();
                }
                brivetoMainMenu.sessionDetail.chipsInHand = confirmPurchase.chipsInHand;
                break;
            }
		case "casino changed":
			{
				BRIVETO_MainMenu.stopWaitAnimation ();
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				brivetoMainMenu.sessionDetail.casinoNo = (int)(long)json ["casinoNo"];
				break;
			}
        // Opens OTP confirmation for registration and stores the returned details.
        case "otp for registration sent":
            {
				brivetoMainMenu.resetInputStrings ();
                brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod(brivetoMainMenu.confirmOTP);
                BRIVETO_MainMenu.otp = OneTimePassword.fromJson(MiniJSON.Json.Deserialize(data) as Dictionary<string, object>);
                break;
            }
        // Opens OTP confirmation for a password reset and stores the returned details.
        case "otp for reset pswd sent":
            {
				brivetoMainMenu.resetInputStrings ();
                brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod(brivetoMainMenu.confirmResetOTP);
                BRIVETO_MainMenu.resetOTP = ResetOTP.fromJson(MiniJSON.Json.Deserialize(data) as Dictionary<string, object>);
                break;
            }
		case "briveto pswd changed":
			{
				brivetoMainMenu.resetInputStrings ();
				brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.SettingScreen);				
				break;
			}
        // With a list present, the big blind choices are replaced and the private table popup
        // opens.
        case "big blind list":
            {
                Debug.Log(command + ":" + data);
                json = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
                if (!json.ContainsKey("bigBlinds") || (json["bigBlinds"] == null))
                {
                    return;
                }
                BRIVETO_MainMenu.bigBlindTypes = new List<long>();
                for (i = 0; i < ((List<object>)json["bigBlinds"]).Count; i++)
                {
                    BRIVETO_MainMenu.bigBlindTypes.Add((long)((List<object>)json["bigBlinds"])[i]);
                }
                brivetoMainMenu.isPrivateTablePopUp = true;
                break;
            }
        case "private table config changed":
            {
                BRIVETO_MainMenu.stopWaitAnimation();
                brivetoMainMenu.sessionDetail.config = PrivateTableConfiguration.fromJson(MiniJSON.Json.Deserialize(data) as Dictionary<string, object>);                
                break;
            }
        // The invitation is stored and the inviter's face loaded. The "table details" case clears
        // it once that table is joined.
        case "invitation to join table":
            {
                BRIVETO_MainMenu.invitation = JoinTableInvite.fromJson(MiniJSON.Json.Deserialize(data) as Dictionary<string, object>);
                brivetoMainMenu.StartCoroutine(brivetoMainMenu.loadInviteePlayerFace(BRIVETO_MainMenu.invitation.userWhoInvited));
                break;
            }
		// The bonus amount is flashed. The next bonus time is set four hours from now.
		case "bonus chips added":
			{
				Sound.playBonusAdded ();
				json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
				long bonusChips = (long)json ["bonusChips"];
				BRIVETO_MainMenu.showChipsAdded ("+" + bonusChips.ToString (), 190f, 55f, 30, BRIVETO_MainMenu.yellow);
				brivetoMainMenu.sessionDetail.chipsInHand = (long)json ["chipsInHand"];
				brivetoMainMenu.endBonusTime = System.DateTime.Now.Add (new TimeSpan (4, 0, 0));
				break;
			}
		case "bonus time left":
			{
				// Seconds × 10,000 × 1,000 gives TimeSpan ticks of 100 ns. Example: 3600 s becomes
				// 36,000,000,000 ticks, one hour.
				long timeLeftInNanoSec = (long)(MiniJSON.Json.Deserialize (data) as Dictionary<string, object>) ["timeLeftInSecs"] * 10000L * 1000L;
				BRIVETO_MainMenu.isGetBonusTimeLeft = true;
				brivetoMainMenu.endBonusTime = System.DateTime.Now.Add (new TimeSpan (timeLeftInNanoSec));
				break;
			}
		case "name changed":
			{
				brivetoMainMenu.sessionDetail.name = (string)((Dictionary<string, object>)MiniJSON.Json.Deserialize(data))["name"];
				PushNotification.changeName(BRIVETO_MainMenu.pushNotificationUserId, brivetoMainMenu.sessionDetail.name);
				break;
			}
		case "push registration": {
				break;
			}
		case "push notifications": {
				break;
			}
		// Stores the locked gift's id. "gift unlocked" resets it to -1.
		case "gift locked" : {
			json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
			brivetoMainMenu.sessionDetail.lockedGiftId = (int)(long)json ["lockedGiftId"];
			break;
		}
		case "gift unlocked" : {
			brivetoMainMenu.sessionDetail.lockedGiftId = -1;
			break;
		}
		// The own hand is stored and marked no longer blind, but only when the payload has a hand
		// and the player is seated.
		case "cards opened" : {
			json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
			brivetoMainMenu.gameState.handStrength = (double)json["handStrength"];
			updateSideShow (json);
			if (json.ContainsKey("hand") && brivetoMainMenu.gameState.allottedSeats.ContainsKey(brivetoMainMenu.gameState.thisPlayerSeatNo)) {
				string[] cards = new string[((List<object>)json["hand"]).Count];
				for (i=0; i<cards.Length; i++) {
					cards[i] = (string)((List<object>)json["hand"])[i];
				}
				brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.thisPlayerSeatNo].hand = cards;
				brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.thisPlayerSeatNo].isBlind = false;
			}
			Sound.playCardsSeen();
			break;
		}	
		// The player who looked at their cards is marked no longer blind, if seated at this table.
		case "cards seen" : {
			json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
			string byUserId = (string)json["byUserId"];
			updateSideShow (json);
			if (brivetoMainMenu.gameState.playerSeatNo.ContainsKey(byUserId)) {
				brivetoMainMenu.gameState.allottedSeats[brivetoMainMenu.gameState.playerSeatNo[byUserId]].isBlind = false;
			}
			break;
		}
		// When the player is seated, old hand chips minus new hand chips are shown as added to the
		// table. Example: 5000 before and 3000 now shows "+2000". The hand count always takes the
		// new value.
		case "chips added" : {
			json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
			long chipsInHand = (long)json["chipsInHand"];
			if (brivetoMainMenu.gameState.allottedSeats.ContainsKey(brivetoMainMenu.gameState.thisPlayerSeatNo)) {
				if (brivetoMainMenu.sessionDetail.chipsInHand - chipsInHand > 0) {
					BRIVETO_MainMenu.showChipsAdded ("+" + (brivetoMainMenu.sessionDetail.chipsInHand - chipsInHand).ToString(), 450f, 525f, 24, Color.white);
				}
				brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.thisPlayerSeatNo].chipsOnTable = (long) json["chipsOnTable"];
			}
			brivetoMainMenu.sessionDetail.chipsInHand = chipsInHand;
			Sound.playChipsSound ();
			break;
		}	
		// A request addressed to this user stores its sender. It is announced only when both users
		// are seated here.
		case "side show" : {
			json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
			string toUserId = (string)json["toUserId"];			
			string fromUserId = (string)json["fromUserId"];
			if (brivetoMainMenu.sessionDetail.userId.Equals (toUserId)) {
				BRIVETO_MainMenu.sideShowRequestSender = brivetoMainMenu.getPlayerFromTable (fromUserId);
			}
			if (brivetoMainMenu.gameState.playerSeatNo.ContainsKey(toUserId) && brivetoMainMenu.gameState.playerSeatNo.ContainsKey(fromUserId)) {
				brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.playerSeatNo [fromUserId]].lastActionDesc = "side show";
				brivetoMainMenu.addToDealerChat (brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.playerSeatNo [fromUserId]].name + " sent a side show request to " + brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.playerSeatNo [toUserId]].name, BRIVETO_MainMenu.DEALER_CHAT_TIME);
			}
			break;
		}
		// Blind play ends for everyone. Only the player's own seat receives the revealed hand and
		// hand strength.
		case "blind over" : {
			Debug.Log (command + ":" + data);
            BlindOver blindOver = BlindOver.fromJson(MiniJSON.Json.Deserialize(data) as Dictionary<string, object>);
			foreach (Player player in brivetoMainMenu.gameState.allottedSeats.Values) {
				player.isBlind = false;
				if(player.seatNo == brivetoMainMenu.gameState.thisPlayerSeatNo){
					player.hand = blindOver.hand;
					brivetoMainMenu.gameState.handStrength = blindOver.handStrength;
				}
			}
			break;
		}
		// Marks a seated player as folded and announces it.
		case "folded" : {
			json = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
			string foldedUserId = (string)json["foldedUserId"];
			if(brivetoMainMenu.gameState.playerSeatNo.ContainsKey(foldedUserId)) {
				brivetoMainMenu.gameState.allottedSeats[brivetoMainMenu.gameState.playerSeatNo[foldedUserId]].folded = true;
				brivetoMainMenu.gameState.allottedSeats[brivetoMainMenu.gameState.playerSeatNo[foldedUserId]].lastActionDesc = "packed";
				brivetoMainMenu.addToDealerChat (brivetoMainMenu.gameState.allottedSeats [brivetoMainMenu.gameState.playerSeatNo [foldedUserId]].name + " has packed", BRIVETO_MainMenu.DEALER_CHAT_TIME);
			}
			break;
		}
        // The parsed bonus is kept for display, and the chip count is taken from it.
        case "daily bonus added":
            {
                json = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
                brivetoMainMenu.dailyBonus = DailyBonus.fromJson(json);
                Sound.playBonusAdded ();
                brivetoMainMenu.sessionDetail.chipsInHand = brivetoMainMenu.dailyBonus.chipsInHand;
                break;
            }
		// Only the hand chip count from the payload is applied.
		case "free promotion chips added":
			{
				json = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
				brivetoMainMenu.sessionDetail.chipsInHand = ((long)json["chipsInHand"]);
				long noOfChips = (long) json["noOfChips"];
				break;
			}
        case "friend invited accepted bonus":
            {
                json = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
                FriendInvitedAccepted friendInvitedAccepted = FriendInvitedAccepted.fromJson(json);
                break;
            }
		}
	}

	/// <summary>
	/// Compares the name against each configured dealer name in lower case, so the argument must
	/// already be lower case to match. Returns "F", "M", or an empty string when neither list
	/// matches.
	/// </summary>
	public static string getFreeHostGender(string freeDealerName) {
		foreach (string female in BRIVETO_MainMenu.femaleDealerName) {
			if (freeDealerName.Equals(female.ToLower()))
				return "F";
		}

		foreach (string male in BRIVETO_MainMenu.maleDealerName) {
			if (freeDealerName.Equals(male.ToLower()))
				return "M";
		}

		return string.Empty;
	}
	
	/// <summary>
	/// Shows the text as a notification whose back target is Login. lastLoginAttempt is reset to
	/// DateTime.MinValue.
	/// </summary>
	public static void displayException (string exception)
	{
		BRIVETO_MainMenu.stopWaitAnimation ();
		brivetoMainMenu.previousMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.Login);
		BRIVETO_MainMenu.lastLoginAttempt = System.DateTime.MinValue;
		brivetoMainMenu.notificationMessage = exception;
		Debug.Log (exception);
	}

	/// <summary>
	/// Collects the indexes of notifications whose end date is before todaysDate, then removes them
	/// from the highest index down so earlier indexes stay valid. Example: [1, 3] removes 3 then 1.
	/// The remaining list is persisted.
	/// </summary>
	public static void refreshNotification ()
	{
		List<int> indexesToRemove = new List<int> ();
		int i = 0;
		foreach (Notification notification in BRIVETO_MainMenu.notifications) {
			if ((notification.endDate - todaysDate).TotalSeconds < 0) {
				indexesToRemove.Add (i);
			}
			i++;
		}
		try {
			for (i=indexesToRemove.Count-1; i>=0; i--) {
				BRIVETO_MainMenu.notifications.RemoveAt (indexesToRemove [i]);
			}
		} catch (Exception e) {
			displayException (i + ":" + indexesToRemove [i] + ":" + e);
		}		
		BRIVETO_MainMenu.persistNotifications ();		
	}

	/// <summary>
	/// Adds an English ordinal suffix for 1–3 and "th" for any other number. Example: 4 gives
	/// "4th".
	/// </summary>
	private static string formatPositionMessage (int position)
	{
		switch (position) {
		case 1:
			return position + "st";
		case 2:
			return position + "nd";
		case 3:
			return position + "rd";
		default:
			return position + "th";
		}
	}

	/// <summary>
	/// Maps server error codes to client reactions. Codes not listed, and 20, 21 and 37, cause no
	/// change here.
	/// </summary>
	private static void actionOnError (Error error)
	{
		switch (error.errorCode) {
		case 1:
		case 3:
		case 13:
			{
				// For these codes the player's own seat is dropped and the take-seat popup closed.
				if (brivetoMainMenu.gameState.allottedSeats.ContainsKey (brivetoMainMenu.gameState.thisPlayerSeatNo)) {
					brivetoMainMenu.gameState.allottedSeats.Remove (brivetoMainMenu.gameState.thisPlayerSeatNo);
				}
				brivetoMainMenu.gameState.thisPlayerSeatNo = 0;
				BRIVETO_MainMenu.isTakeSeatPopUp = false;
				break;
			}
		case 12:
		case 14:
			{
				// For these codes the client returns to the lobby as if the table had been left.
				onTableLeft ();
				break;
			}
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
		case 15:
		case 16:
		case 18:
			{
				// Shows the server's description as a notification over the current screen.
				brivetoMainMenu.previousMethod = brivetoMainMenu.currentGUIMethod;
				brivetoMainMenu.notificationMessage = error.description;
				break;
			}
		case 20:
		case 21:
			{
				break;
			}
		case 22:
		case 23:
			{
				// Resets the login attempt count, cancels any pending doLogin, and returns to the
				// account login screen with the error shown.
				BRIVETO_MainMenu.loginAttempt = 0;
				brivetoMainMenu.errorMessage = error.description;
				brivetoMainMenu.CancelInvoke ("doLogin");
				brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.BRIVETOAccountLogin);
				break;
			}
        case 24:
        case 25:
        case 26:
        case 28:
        case 29:
            {
                // Returns to account creation with the error shown.
                brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod(brivetoMainMenu.createAccount);
                brivetoMainMenu.errorMessage = error.description;
                break;
            }
        case 27: 
		case 30:
		case 31:
		case 32:
		case 33:
		case 34:
		case 35:
		case 36:
			{
				// Only the error text is set. The current screen stays.
				brivetoMainMenu.errorMessage = error.description;
			    break;
			}
        case 37:
			{				                
				break;
			}
        case 38:
            {
                // Requests the bonus time again.
                brivetoMainMenu.getBonusTime();
                break;
            }
		case 39:
			{
				brivetoMainMenu.errorMessage = "Please enter a valid email id.";
				break;
			}
		default:
		break;
		}
	}


	/// <summary>
	/// Returns from the table to the lobby: faces, game variables, seat, chat and chat count are
	/// reset.
	/// </summary>
	private static void onTableLeft ()
	{
		brivetoMainMenu.pokerFaces.Clear ();
		BRIVETO_MainMenu.stopWaitAnimation ();
		brivetoMainMenu.currentGUIMethod = new BRIVETO_MainMenu.GUIMethod (brivetoMainMenu.CreateLobbyUI);
		brivetoMainMenu.resetGameVariables ();
		brivetoMainMenu.gameState.thisPlayerSeatNo = 0;
		brivetoMainMenu.resetChat ();
		brivetoMainMenu.speakInChatCount = 0;
		// Destroys every object tagged "coinmove" so chip animations do not outlive the table.
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag("coinmove")) {
			GameObject.Destroy(obj);
		}
		Sound.stop ();
	}

	private static void sendConfirmation (string command)
	{
	}

    /// <summary>
    /// Builds a Buddy list from the array under the given key. A missing or null key yields an
    /// empty list.
    /// </summary>
    public static List<Buddy> SaveAndProccesLeaderBoardData(string dataString, Dictionary<string, object> jsonObject) {
        List<Buddy> leaderBoard = new List<Buddy>();
        if (jsonObject.ContainsKey(dataString) && jsonObject[dataString] != null)
        {
			int count = ((List<object>)jsonObject [dataString]).Count;			
			for (int i=0; i<count; i++) {
                leaderBoard.Add(Buddy.fromJson(((List<object>)jsonObject[dataString])[i] as Dictionary<string, object>));
			}
		}
        return leaderBoard;
    }

	/// <summary>
	/// Each field is updated only when its key is present, so payloads without side-show data leave
	/// the current values in place.
	/// </summary>
	public static void updateSideShow(Dictionary<string, object> jsonData) {
		if (jsonData.ContainsKey("enableCurPlayerSideShow"))
			brivetoMainMenu.gameState.isSideShow = (bool)jsonData ["enableCurPlayerSideShow"];
		if (jsonData.ContainsKey("activePlayerCount"))
			brivetoMainMenu.gameState.activePlayerCount = (int)(long)jsonData ["activePlayerCount"];
	}

	public static void print(string str) {
		Debug.Log (str);
	}

	/// <summary>
	/// Reports the chip change since chipsInHandWhileJoiningTable. Example: 10000 at join and 12500
	/// now shows "You won 2500 chips". After reporting, the baseline moves to the current count so
	/// the same change is not reported twice.
	/// </summary>
	public static void onChipsWonLoss() {		
		long chipWinLossAmt = brivetoMainMenu.sessionDetail.chipsInHand - BRIVETO_MainMenu.chipsInHandWhileJoiningTable;
		string winLossMessage = null;
		if(chipWinLossAmt > 0)
			winLossMessage = "You won " + chipWinLossAmt + " chips in your last session";
		else if(chipWinLossAmt < 0)
		 	winLossMessage = "You lost " + (-chipWinLossAmt) + " chips in your last session";
		// No change means no message, and the baseline stays where it was.
		if(winLossMessage == null)
			return;

		BRIVETO_MainMenu.chipsInHandWhileJoiningTable = brivetoMainMenu.sessionDetail.chipsInHand;
		BRIVETO_MainMenu.showInformation(50f, 50f, 500f, 300f, winLossMessage, 24);
	}
}
