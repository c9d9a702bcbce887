internal delegate void ChatEventHandler(object sender, SessionEventArgs e);
