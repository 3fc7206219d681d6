<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <title>Error</title>
</head>
<body>
    <p>The request could not be processed.</p>
</body>
</html>
