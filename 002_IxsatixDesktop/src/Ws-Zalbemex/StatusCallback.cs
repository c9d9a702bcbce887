internal delegate void StatusCallback();
