/*
 * Lets subclasses react to client connection lifecycle events. Each public Monitor overload,
 * marked with the Monitor attribute, receives one event type and forwards it to a protected
 * virtual hook that does nothing unless overridden.
 */
using System;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Monitor;

namespace Dalsavik.IM.Services.Support {
	
	internal abstract class ClientLifecycleMonitorSupport {
		
		protected virtual void OnConnecting() {
            // NOOP
		}

		protected virtual void OnConnected() {
            // NOOP
		}

		protected virtual void OnAuthenticated(System.Guid userId) {
            // NOOP
		}

		protected virtual void OnClosing() {
            // NOOP
		}

        protected virtual void OnClosed(Exception error) {
            // NOOP
        }

        protected virtual void OnClosed() {
            // NOOP
        }
		
		[Monitor]
		public void Monitor(ConnectingMonitorEvent @event) {
			OnConnecting();
		}

		[Monitor]
		public void Monitor(ConnectedMonitorEvent @event) {
			OnConnected();
		}

		[Monitor]
		public void Monitor(AuthenticatedMonitorEvent @event) {
			// Only the user id is passed on from the authenticated event.
			OnAuthenticated(@event.UserId);
		}

		[Monitor]
		public void Monitor(ConnectionClosingMonitorEvent @event) {
			OnClosing();
		}

		[Monitor]
		public void Monitor(ConnectionClosedMonitorEvent @event) {
			// A closed event with an exception goes to OnClosed(Exception), otherwise to the
			// parameterless OnClosed, so a subclass must override both to see every close.
			if(@event.Exception != null) {
				OnClosed(@event.Exception);
			}
			else {
				OnClosed();
			}
		}
	}
}
