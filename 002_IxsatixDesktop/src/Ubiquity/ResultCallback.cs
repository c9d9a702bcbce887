internal delegate void ResultCallback();
