<html><body>Soldevio</body></html>
