<%@ Page Language="C#" %>
<html>
<body>
    An error occurred. Please try again later.
</body>
</html>
